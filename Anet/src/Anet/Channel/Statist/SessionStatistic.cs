/*
 * Exposes the fields of the Java class anet/channel/statist/SessionStatistic to managed code as
 * properties, each of which reads or writes the Java field through JNI on every access, so nothing
 * is cached on the managed side. Every accessor finds its field by a "name.signature" key in the
 * shared static _members table, which the peer overrides at the end also return. Long, int and
 * boolean fields use primitive JNI calls, while string and JSONObject fields pass through
 * temporary local references that each setter releases. The AlarmObject getter calls the Java
 * method getAlarmObject, and a static callback pair lets Java reach a managed override of it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Anet.Channel.Statist
{
    /// <summary>
    /// DoNotGenerateAcw=true maps this type onto the existing Java class rather than asking for a
    /// new Java wrapper class.
    /// </summary>
    [global::Android.Runtime.Register("anet/channel/statist/SessionStatistic", DoNotGenerateAcw=true)]
    public class SessionStatistic : global::Anet.Channel.Statist.StatObject
    {
        /// <summary>
        /// Holds the marshaling delegate for getAlarmObject; it stays null until
        /// GetGetAlarmObjectHandler first runs, and that call then fills it.
        /// </summary>
        static Delegate cb_getAlarmObject;
        [global::Android.Runtime.Register("ackTime")]
        public long AckTime {
            // The text after the dot is the JNI type signature: J is a 64-bit long, so it pairs
            // with GetInt64Value, and a key whose signature differs from the Java declaration
            // would not resolve to the field.
            get { return _members.InstanceFields.GetInt64Value ("ackTime.J", this); }
            // The value goes straight into the Java object; there is no managed backing field, so
            // other Java code sees the change at once.
            set { _members.InstanceFields.SetValue ("ackTime.J", this, value); }
        }

        [global::Android.Runtime.Register("authTime")]
        public long AuthTime {
            get { return _members.InstanceFields.GetInt64Value ("authTime.J", this); }
            set { _members.InstanceFields.SetValue ("authTime.J", this, value); }
        }

        [global::Android.Runtime.Register("cfRCount")]
        public long CfRCount {
            get { return _members.InstanceFields.GetInt64Value ("cfRCount.J", this); }
            set { _members.InstanceFields.SetValue ("cfRCount.J", this, value); }
        }

        [global::Android.Runtime.Register("closeReason")]
        public string CloseReason {
            // GetObjectValue returns a new local reference, and TransferLocalRef hands it to
            // GetString, which converts the Java string and takes over releasing that reference.
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("closeReason.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                // NewString creates a Java copy of the managed string as a local reference owned
                // by this setter.
                var __v = JNIEnv.NewString (value);
                // Once SetValue stores the string, the Java field holds its own reference, so the
                // temporary local one is deleted in finally, even when SetValue throws, instead of
                // piling up in the thread's local reference table on every assignment.
                try { _members.InstanceFields.SetValue ("closeReason.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("connectionTime")]
        public long ConnectionTime {
            get { return _members.InstanceFields.GetInt64Value ("connectionTime.J", this); }
            set { _members.InstanceFields.SetValue ("connectionTime.J", this, value); }
        }

        [global::Android.Runtime.Register("conntype")]
        public string Conntype {
            // Same read pattern as CloseReason: the local reference from GetObjectValue is handed
            // to GetString to convert and release.
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("conntype.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                // Same write pattern as CloseReason: a temporary Java string is stored and its
                // local reference is deleted in finally.
                var __v = JNIEnv.NewString (value);
                try { _members.InstanceFields.SetValue ("conntype.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("errorCode")]
        public long ErrorCode {
            get { return _members.InstanceFields.GetInt64Value ("errorCode.J", this); }
            set { _members.InstanceFields.SetValue ("errorCode.J", this, value); }
        }

        [global::Android.Runtime.Register("extra")]
        public global::Org.Json.JSONObject Extra {
            // GetObject wraps the returned local reference in a managed JSONObject and takes
            // ownership of it through TransferLocalRef.
            get { return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceFields.GetObjectValue ("extra.Lorg/json/JSONObject;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                // ToLocalJniHandle yields a local reference to the Java object behind value,
                // released in finally just as the string setters do.
                var __v = JNIEnv.ToLocalJniHandle (value);
                try { _members.InstanceFields.SetValue ("extra.Lorg/json/JSONObject;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("host")]
        public string Host {
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("host.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                var __v = JNIEnv.NewString (value);
                try { _members.InstanceFields.SetValue ("host.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("inceptCount")]
        public long InceptCount {
            get { return _members.InstanceFields.GetInt64Value ("inceptCount.J", this); }
            set { _members.InstanceFields.SetValue ("inceptCount.J", this, value); }
        }

        [global::Android.Runtime.Register("ip")]
        public string Ip {
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("ip.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                var __v = JNIEnv.NewString (value);
                try { _members.InstanceFields.SetValue ("ip.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("ipRefer")]
        public int IpRefer {
            get { return _members.InstanceFields.GetInt32Value ("ipRefer.I", this); }
            set { _members.InstanceFields.SetValue ("ipRefer.I", this, value); }
        }

        [global::Android.Runtime.Register("ipType")]
        public int IpType {
            get { return _members.InstanceFields.GetInt32Value ("ipType.I", this); }
            set { _members.InstanceFields.SetValue ("ipType.I", this, value); }
        }

        [global::Android.Runtime.Register("isBackground")]
        public bool IsBackground {
            // Z is the JNI signature for boolean, which pairs with GetBooleanValue.
            get { return _members.InstanceFields.GetBooleanValue ("isBackground.Z", this); }
            set { _members.InstanceFields.SetValue ("isBackground.Z", this, value); }
        }

        [global::Android.Runtime.Register("isCommitted")]
        public bool IsCommitted {
            get { return _members.InstanceFields.GetBooleanValue ("isCommitted.Z", this); }
            set { _members.InstanceFields.SetValue ("isCommitted.Z", this, value); }
        }

        /// <summary>
        /// Declared with J, so this holds a 64-bit integer; the Is prefix in the name does not make
        /// it a boolean.
        /// </summary>
        [global::Android.Runtime.Register("isKL")]
        public long IsKL {
            get { return _members.InstanceFields.GetInt64Value ("isKL.J", this); }
            set { _members.InstanceFields.SetValue ("isKL.J", this, value); }
        }

        [global::Android.Runtime.Register("isProxy")]
        public int IsProxy {
            get { return _members.InstanceFields.GetInt32Value ("isProxy.I", this); }
            set { _members.InstanceFields.SetValue ("isProxy.I", this, value); }
        }

        /// <summary>
        /// A string field read and written like CloseReason, not a boolean.
        /// </summary>
        [global::Android.Runtime.Register("isTunnel")]
        public string IsTunnel {
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("isTunnel.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                var __v = JNIEnv.NewString (value);
                try { _members.InstanceFields.SetValue ("isTunnel.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("lastPingInterval")]
        public int LastPingInterval {
            get { return _members.InstanceFields.GetInt32Value ("lastPingInterval.I", this); }
            set { _members.InstanceFields.SetValue ("lastPingInterval.I", this, value); }
        }

        [global::Android.Runtime.Register("liveTime")]
        public long LiveTime {
            get { return _members.InstanceFields.GetInt64Value ("liveTime.J", this); }
            set { _members.InstanceFields.SetValue ("liveTime.J", this, value); }
        }

        [global::Android.Runtime.Register("maxRetryTime")]
        public static int MaxRetryTime {
            // A static field, so no instance is passed: one value is shared by every
            // SessionStatistic on the Java side and can be read without an object.
            get { return _members.StaticFields.GetInt32Value ("maxRetryTime.I"); }
            set { _members.StaticFields.SetValue ("maxRetryTime.I", value); }
        }

        [global::Android.Runtime.Register("netType")]
        public string NetType {
            get { return JNIEnv.GetString(_members.InstanceFields.GetObjectValue ("netType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
            set {
                var __v = JNIEnv.NewString (value);
                try { _members.InstanceFields.SetValue ("netType.Ljava/lang/String;", this, new JniObjectReference (__v)); }
                finally { JNIEnv.DeleteLocalRef (__v); }
            }
        }

        [global::Android.Runtime.Register("port")]
        public int Port {
            get { return _members.InstanceFields.GetInt32Value ("port.I", this); }
            set { _members.InstanceFields.SetValue ("port.I", this, value); }
        }

        [global::Android.Runtime.Register("ppkgCount")]
        public long PpkgCount {
            get { return _members.InstanceFields.GetInt64Value ("ppkgCount.J", this); }
            set { _members.InstanceFields.SetValue ("ppkgCount.J", this, value); }
        }

        [global::Android.Runtime.Register("pRate")]
        public long PRate {
            get { return _members.InstanceFields.GetInt64Value ("pRate.J", this); }
            set { _members.InstanceFields.SetValue ("pRate.J", this, value); }
        }

        [global::Android.Runtime.Register("recvSizeCount")]
        public long RecvSizeCount {
            get { return _members.InstanceFields.GetInt64Value ("recvSizeCount.J", this); }
            set { _members.InstanceFields.SetValue ("recvSizeCount.J", this, value); }
        }

        [global::Android.Runtime.Register("requestCount")]
        public long RequestCount {
            get { return _members.InstanceFields.GetInt64Value ("requestCount.J", this); }
            set { _members.InstanceFields.SetValue ("requestCount.J", this, value); }
        }

        [global::Android.Runtime.Register("ret")]
        public int Ret {
            get { return _members.InstanceFields.GetInt32Value ("ret.I", this); }
            set { _members.InstanceFields.SetValue ("ret.I", this, value); }
        }

        [global::Android.Runtime.Register("retryTimes")]
        public long RetryTimes {
            get { return _members.InstanceFields.GetInt64Value ("retryTimes.J", this); }
            set { _members.InstanceFields.SetValue ("retryTimes.J", this, value); }
        }

        [global::Android.Runtime.Register("sdkv")]
        public int Sdkv {
            get { return _members.InstanceFields.GetInt32Value ("sdkv.I", this); }
            set { _members.InstanceFields.SetValue ("sdkv.I", this, value); }
        }

        [global::Android.Runtime.Register("sendSizeCount")]
        public long SendSizeCount {
            get { return _members.InstanceFields.GetInt64Value ("sendSizeCount.J", this); }
            set { _members.InstanceFields.SetValue ("sendSizeCount.J", this, value); }
        }

        [global::Android.Runtime.Register("sslCalTime")]
        public long SslCalTime {
            get { return _members.InstanceFields.GetInt64Value ("sslCalTime.J", this); }
            set { _members.InstanceFields.SetValue ("sslCalTime.J", this, value); }
        }

        [global::Android.Runtime.Register("sslTime")]
        public long SslTime {
            get { return _members.InstanceFields.GetInt64Value ("sslTime.J", this); }
            set { _members.InstanceFields.SetValue ("sslTime.J", this, value); }
        }

        [global::Android.Runtime.Register("stdRCount")]
        public long StdRCount {
            get { return _members.InstanceFields.GetInt64Value ("stdRCount.J", this); }
            set { _members.InstanceFields.SetValue ("stdRCount.J", this, value); }
        }

        internal static IntPtr class_ref {
            get {
                // Raw handle of the Java class reference held by _members; it is the same value
                // ThresholdClass returns.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Hands the runtime this class's member table, so lookups on a SessionStatistic
            // resolve against this Java class and not the StatObject base.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
        /// over the given reference. This is the only constructor shown, so managed code receives
        /// instances from Java rather than creating them.
        /// </summary>
        protected SessionStatistic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static Delegate GetGetAlarmObjectHandler ()
        {
            // The delegate is created on the first request and reused afterwards; the runtime
            // finds this method through the name given in the Register attribute on the getter.
            if (cb_getAlarmObject == null)
                cb_getAlarmObject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlarmObject);
            return cb_getAlarmObject;
        }

        static IntPtr n_GetAlarmObject (IntPtr jnienv, IntPtr native__this)
        {
            // Runs when Java calls getAlarmObject on an object with a managed peer. DoNotTransfer
            // is used because native__this still belongs to the Java caller. The call goes through
            // the virtual property, so a managed override runs, and its result is returned as a
            // new local reference.
            return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Anet.Channel.Statist.SessionStatistic> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AlarmObject);
        }

        public virtual unsafe global::Anet.Channel.Statist.AlarmObject AlarmObject {
            // Ties the getter to the Java method name, its JNI signature and the handler that
            // supplies the reverse callback.
            [global::Android.Runtime.Register("getAlarmObject", "()Lanet/channel/statist/AlarmObject;", "GetGetAlarmObjectHandler")]
            get {
                // The method key is the name followed by the JNI signature, which is the form
                // _members uses to look the method up.
                const string __id = "getAlarmObject.()Lanet/channel/statist/AlarmObject;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The call returns a local reference, which TransferLocalRef passes to the
                    // managed AlarmObject wrapper to own.
                    return global::Java.Lang.Object.GetObject<global::Anet.Channel.Statist.AlarmObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// One table per type binds the Java class name to this managed type; every field, method
        /// and class lookup in this file goes through it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("anet/channel/statist/SessionStatistic", typeof (global::Anet.Channel.Statist.SessionStatistic));
    }
}
