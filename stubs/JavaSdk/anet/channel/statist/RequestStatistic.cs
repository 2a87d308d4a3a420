// Stand-in for the Java class anet.channel.statist.RequestStatistic: the record of one request;
// its fields are all it has.
using Java.Interop;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/RequestStatistic")]
    class RequestStatistic : StatObject
    {
    }
}
