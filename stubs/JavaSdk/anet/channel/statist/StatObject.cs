// Stand-in for the Java class anet.channel.statist.StatObject: the base of the network library's
// stat records. A record is asked beforeCommit whether to go to the AppMonitor.
using Java.Interop;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/StatObject", Implements = new [] { "java/io/Serializable" })]
    class StatObject : JavaInstance
    {
        [JavaMethod ("beforeCommit", "()Z")]
        public virtual bool BeforeCommit () => true;
    }
}
