// Stand-in for the Java class anet.channel.statist.RequestMonitor: a request record made from
// another one, with all its fields.
using Java.Interop;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/RequestMonitor")]
    sealed class RequestMonitor : RequestStatistic
    {
        [JavaMethod ("<init>", "(Lanet/channel/statist/RequestStatistic;)V")]
        public void Init (JavaInstance source)
        {
            if (source == null)
                return;
            foreach (var name in source.FieldNames ())
                WriteField (name, source.ReadField (name));
        }
    }
}
