// Stand-in for the Java class anetwork.channel.stat.NetworkStat: gives the one network-stat
// store of the process. Nothing is put in it here: the requests it would record go through the
// network stack, which has no stand-in.
using Java.Interop;

namespace anetwork.channel.stat
{
    [JavaClass ("anetwork/channel/stat/NetworkStat")]
    sealed class NetworkStat : JavaInstance
    {
        static readonly JavaInstance store = JavaRuntime.Add (new NetworkStatCache ());

        [JavaMethod ("getNetworkStat", "()Lanetwork/channel/stat/INetworkStat;")]
        public static JavaInstance GetNetworkStat () => store;

        [JavaClass ("anetwork/channel/stat/NetworkStatCache", Implements = new [] { "anetwork/channel/stat/INetworkStat" })]
        sealed class NetworkStatCache : JavaInstance
        {
        }
    }
}
