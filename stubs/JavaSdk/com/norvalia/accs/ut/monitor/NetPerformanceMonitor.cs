// Stand-in for the Java class com.norvalia.accs.ut.monitor.NetPerformanceMonitor: the timing of
// one accs message from the send call through the queue, the wire and the reply to the callback,
// each step's time worked out from the moments it is told of, plus the message's identity and
// result.
using Java.Interop;
using JavaSdk;

namespace com.norvalia.accs.ut.monitor
{
    [JavaClass ("com/norvalia/accs/ut/monitor/NetPerformanceMonitor")]
    sealed class NetPerformanceMonitor : JavaInstance
    {
        [JavaField ("accs_type")] public int accs_type;
        [JavaField ("data_id")] public string data_id;
        [JavaField ("device_id")] public string device_id;
        [JavaField ("error_code")] public int error_code;
        [JavaField ("fail_reasons")] public string fail_reasons;
        [JavaField ("host")] public string host;
        [JavaField ("msgType")] public int msgType;
        [JavaField ("ret")] public string ret;
        [JavaField ("service_id")] public string service_id;
        [JavaField ("start_to_enter_queue_time")] public long start_to_enter_queue_time;
        [JavaField ("in_queue_time")] public long in_queue_time;
        [JavaField ("take_date")] public long take_date;
        [JavaField ("to_tnet_date")] public long to_tnet_date;
        [JavaField ("talk_to_send_time")] public long talk_to_send_time;
        [JavaField ("send_to_receive_time")] public long send_to_receive_time;
        [JavaField ("receive_to_call_back_time")] public long receive_to_call_back_time;
        [JavaField ("receive_accs_to_call_time")] public long receive_accs_to_call_time;
        [JavaField ("receive_agoo_to_call_time")] public long receive_agoo_to_call_time;
        [JavaField ("total_time")] public long total_time;

        long sendDate, enterQueueDate, receiveDate;

        [JavaMethod ("onSend", "()V")]
        public void OnSend () => sendDate = Jvm.Now;

        [JavaMethod ("onEnterQueueData", "()V")]
        public void OnEnterQueueData ()
        {
            enterQueueDate = Jvm.Now;
            start_to_enter_queue_time = Since (sendDate, enterQueueDate);
        }

        [JavaMethod ("onTakeFromQueue", "()V")]
        public void OnTakeFromQueue ()
        {
            take_date = Jvm.Now;
            in_queue_time = Since (enterQueueDate, take_date);
        }

        [JavaMethod ("onSendData", "()V")]
        public void OnSendData ()
        {
            to_tnet_date = Jvm.Now;
            talk_to_send_time = Since (take_date, to_tnet_date);
        }

        [JavaMethod ("onRecAck", "()V")]
        public void OnRecAck () => send_to_receive_time = Since (to_tnet_date, Jvm.Now);

        [JavaMethod ("onReceiveData", "()V")]
        public void OnReceiveData () => receiveDate = Jvm.Now;

        [JavaMethod ("onToAccsTime", "()V")]
        public void OnToAccsTime () => receive_accs_to_call_time = Since (receiveDate, Jvm.Now);

        [JavaMethod ("onToAgooTime", "()V")]
        public void OnToAgooTime () => receive_agoo_to_call_time = Since (receiveDate, Jvm.Now);

        /// <summary>The message reached the app: the whole trip is done.</summary>
        [JavaMethod ("onToBizDate", "()V")]
        public void OnToBizDate ()
        {
            long now = Jvm.Now;
            receive_to_call_back_time = Since (receiveDate, now);
            total_time = Since (sendDate, now);
        }

        // A step whose start was never reported has no time.
        static long Since (long start, long end) => start > 0 ? end - start : 0;

        [JavaMethod ("setConnType", "(I)V")]
        public void SetConnType (int value) => accs_type = value;

        [JavaMethod ("setDataId", "(Ljava/lang/String;)V")]
        public void SetDataId (string value) => data_id = value;

        [JavaMethod ("setDeviceId", "(Ljava/lang/String;)V")]
        public void SetDeviceId (string value) => device_id = value;

        [JavaMethod ("setFailReason", "(I)V")]
        public void SetFailReason (int code) => error_code = code;

        [JavaMethod ("setFailReason", "(Ljava/lang/String;)V")]
        public void SetFailReason (string reason) => fail_reasons = reason;

        [JavaMethod ("setHost", "(Ljava/lang/String;)V")]
        public void SetHost (string value) => host = value;

        [JavaMethod ("setMsgType", "(I)V")]
        public void SetMsgType (int value) => msgType = value;

        [JavaMethod ("setRet", "(Z)V")]
        public void SetRet (bool value) => ret = value ? "true" : "false";

        [JavaMethod ("setServiceId", "(Ljava/lang/String;)V")]
        public void SetServiceId (string value) => service_id = value;
    }
}
