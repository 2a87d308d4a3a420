// Stand-in for the Java class anet.channel.statist.SessionStatistic: the record of one network
// session. It is committed once, and gives the alarm (success or error code for its host) the
// monitor raises for it.
using Java.Interop;
using JavaSdk;

namespace anet.channel.statist
{
    [JavaClass ("anet/channel/statist/SessionStatistic")]
    sealed class SessionStatistic : StatObject
    {
        [JavaField ("isCommitted")] public bool isCommitted;
        [JavaField ("host")] public string host;
        [JavaField ("ret")] public int ret;
        [JavaField ("errorCode")] public long errorCode;

        /// <summary>Only the first commit goes through.</summary>
        public override bool BeforeCommit ()
        {
            lock (this) {
                if (isCommitted)
                    return false;
                isCommitted = true;
                return true;
            }
        }

        [JavaMethod ("getAlarmObject", "()Lanet/channel/statist/AlarmObject;")]
        public JavaInstance GetAlarmObject ()
        {
            var alarm = JavaRuntime.NewObject ("anet/channel/statist/AlarmObject");
            alarm.WriteField ("arg", host);
            alarm.WriteField ("isSuccess", ret != 0);
            alarm.WriteField ("errorCode", errorCode.ToString ());
            return alarm;
        }
    }
}
