// Stand-in for the Java class com.norvalia.accs.ut.monitor.SessionMonitor: the record of one
// accs connection: when it started, stopped and closed, how many pings went each way, why it
// closed or failed, and its result.
using Java.Interop;
using JavaSdk;

namespace com.norvalia.accs.ut.monitor
{
    [JavaClass ("com/norvalia/accs/ut/monitor/SessionMonitor")]
    sealed class SessionMonitor : JavaInstance
    {
        [JavaField ("close_reasons")] public string close_reasons;
        [JavaField ("close_connection_type")] public int close_connection_type;
        [JavaField ("connect_type")] public string connect_type;
        [JavaField ("connection_stop_date")] public long connection_stop_date;
        [JavaField ("fail_reasons")] public int fail_reasons;
        [JavaField ("live_time")] public long live_time;
        [JavaField ("ping_rec_times")] public int ping_rec_times;
        [JavaField ("ping_send_times")] public int ping_send_times;
        [JavaField ("retry_times")] public int retry_times;

        long startDate, closeDate;
        bool ret;

        [JavaMethod ("onStartConnect", "()V")]
        public void OnStartConnect () => startDate = Jvm.Now;

        [JavaMethod ("onConnectStop", "()V")]
        public void OnConnectStop () => connection_stop_date = Jvm.Now;

        /// <summary>The connection lived from its start until now.</summary>
        [JavaMethod ("onCloseConnect", "()V")]
        public void OnCloseConnect ()
        {
            closeDate = Jvm.Now;
            if (startDate > 0)
                live_time = closeDate - startDate;
        }

        [JavaMethod ("onSendPing", "()V")]
        public void OnSendPing () => ping_send_times++;

        [JavaMethod ("onPingCBReceive", "()V")]
        public void OnPingCBReceive () => ping_rec_times++;

        [JavaMethod ("getConCloseDate", "()J")]
        public long GetConCloseDate () => closeDate;

        [JavaMethod ("getConStopDate", "()J")]
        public long GetConStopDate () => connection_stop_date;

        [JavaMethod ("getCloseReason", "()Ljava/lang/String;")]
        public string GetCloseReason () => close_reasons;

        [JavaMethod ("setCloseReason", "(Ljava/lang/String;)V")]
        public void SetCloseReason (string value) => close_reasons = value;

        [JavaMethod ("getRet", "()Z")]
        public bool GetRet () => ret;

        [JavaMethod ("setRet", "(Z)V")]
        public void SetRet (bool value) => ret = value;

        [JavaMethod ("setCloseType", "(I)V")]
        public void SetCloseType (int value) => close_connection_type = value;

        [JavaMethod ("setConnectType", "(Ljava/lang/String;)V")]
        public void SetConnectType (string value) => connect_type = value;

        [JavaMethod ("setFailReason", "(I)V")]
        public void SetFailReason (int value) => fail_reasons = value;

        [JavaMethod ("setRetryTimes", "(I)V")]
        public void SetRetryTimes (int value) => retry_times = value;
    }
}
