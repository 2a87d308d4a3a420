// Stand-in for the Java class anet.channel.strategy.dispatch.DispatchEvent: what a host dispatch
// gave (DNSSUCCESS with the result, DNSFAIL with the hosts it could not dispatch).
using Java.Interop;

namespace anet.channel.strategy.dispatch
{
    [JavaClass ("anet/channel/strategy/dispatch/DispatchEvent")]
    sealed class DispatchEvent : JavaInstance
    {
        public const int DNSFAIL = 0, DNSSUCCESS = 1;

        [JavaField ("eventType")] public int eventType;
        [JavaField ("extraObject")] public object extraObject;

        [JavaMethod ("<init>", "(ILjava/lang/Object;)V")]
        public void Init (int eventType, object extraObject)
        {
            this.eventType = eventType;
            this.extraObject = extraObject;
        }
    }
}
