// Stand-in for the Java class anet.channel.NoAvailStrategyException: the exception raised when no
// connection strategy is left for a host; it keeps its message.
using Java.Interop;

namespace anet.channel
{
    [JavaClass ("anet/channel/NoAvailStrategyException", Implements = new [] { "java/lang/RuntimeException", "java/lang/Throwable" })]
    sealed class NoAvailStrategyException : JavaInstance
    {
        [JavaField ("detailMessage")] public string detailMessage;

        [JavaMethod ("<init>", "(Ljava/lang/String;)V")]
        public void Init (string message) => detailMessage = message;
    }
}
