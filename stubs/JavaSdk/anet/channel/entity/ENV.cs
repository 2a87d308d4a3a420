// Stand-in for the Java enum anet.channel.entity.ENV: the server environments (online, pre-release, test).
using Java.Interop;
using JavaSdk;

namespace anet.channel.entity
{
    [JavaClass ("anet/channel/entity/ENV")]
    sealed class ENV : JavaEnum
    {
        public static readonly ENV ONLINE = Constant<ENV> ("ONLINE", 0);
        public static readonly ENV PREPARE = Constant<ENV> ("PREPARE", 1);
        public static readonly ENV TEST = Constant<ENV> ("TEST", 2);
    }
}
