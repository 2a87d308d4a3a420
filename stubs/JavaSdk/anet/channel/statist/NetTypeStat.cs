// Stand-in for the Java class anet.channel.statist.NetTypeStat: the record of the network type
// (carrier, stack type, NAT64 prefix); its fields are all it has.
using Java.Interop;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/NetTypeStat")]
    sealed class NetTypeStat : StatObject
    {
    }
}
