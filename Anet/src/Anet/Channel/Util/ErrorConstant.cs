using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Util
{
    /// <summary>
    /// A constant for ErrorConstant
    /// </summary>
    [global::Android.Runtime.Register ("anet/channel/util/ErrorConstant", DoNotGenerateAcw=true)]
    public partial class ErrorConstant : global::Java.Lang.Object {
        /// <summary>
        /// A constant for ERROR_ACCS_CUSTOM_FRAME_CB_NULL
        /// </summary>
        [Register ("ERROR_ACCS_CUSTOM_FRAME_CB_NULL")]
        public const int ErrorAccsCustomFrameCbNull = -105;
        /// <summary>
        /// A constant for ERROR_AUTH_EXCEPTION
        /// </summary>
        [Register ("ERROR_AUTH_EXCEPTION")]
        public const int ErrorAuthException = -302;
        /// <summary>
        /// A constant for ERROR_CONNECT_EXCEPTION
        /// </summary>
        [Register ("ERROR_CONNECT_EXCEPTION")]
        public const int ErrorConnectException = -406;
        /// <summary>
        /// A constant for ERROR_CONN_TIME_OUT
        /// </summary>
        [Register ("ERROR_CONN_TIME_OUT")]
        public const int ErrorConnTimeOut = -400;
        /// <summary>
        /// A constant for ERROR_DATA_LENGTH_NOT_MATCH
        /// </summary>
        [Register ("ERROR_DATA_LENGTH_NOT_MATCH")]
        public const int ErrorDataLengthNotMatch = -206;
        /// <summary>
        /// A constant for ERROR_DATA_TOO_LARGE
        /// </summary>
        [Register ("ERROR_DATA_TOO_LARGE")]
        public const int ErrorDataTooLarge = -303;
        /// <summary>
        /// A constant for ERROR_EXCEPTION
        /// </summary>
        [Register ("ERROR_EXCEPTION")]
        public const int ErrorException = -101;
        /// <summary>
        /// A constant for ERROR_GET_PROCESS_NULL
        /// </summary>
        [Register ("ERROR_GET_PROCESS_NULL")]
        public const int ErrorGetProcessNull = -108;
        /// <summary>
        /// A constant for ERROR_HOST_NOT_VERIFY_ERROR
        /// </summary>
        [Register ("ERROR_HOST_NOT_VERIFY_ERROR")]
        public const int ErrorHostNotVerifyError = -403;
        /// <summary>
        /// A constant for ERROR_IO_EXCEPTION
        /// </summary>
        [Register ("ERROR_IO_EXCEPTION")]
        public const int ErrorIoException = -404;
        /// <summary>
        /// A constant for ERROR_NO_NETWORK
        /// </summary>
        [Register ("ERROR_NO_NETWORK")]
        public const int ErrorNoNetwork = -200;
        /// <summary>
        /// A constant for ERROR_NO_STRATEGY
        /// </summary>
        [Register ("ERROR_NO_STRATEGY")]
        public const int ErrorNoStrategy = -203;
        /// <summary>
        /// A constant for ERROR_OPEN_CONNECTION_NULL
        /// </summary>
        [Register ("ERROR_OPEN_CONNECTION_NULL")]
        public const int ErrorOpenConnectionNull = -407;
        /// <summary>
        /// A constant for ERROR_PARAM_ILLEGAL
        /// </summary>
        [Register ("ERROR_PARAM_ILLEGAL")]
        public const int ErrorParamIllegal = -102;
        /// <summary>
        /// A constant for ERROR_REMOTE_CALL_FAIL
        /// </summary>
        [Register ("ERROR_REMOTE_CALL_FAIL")]
        public const int ErrorRemoteCallFail = -103;
        /// <summary>
        /// A constant for ERROR_REQUEST_CANCEL
        /// </summary>
        [Register ("ERROR_REQUEST_CANCEL")]
        public const int ErrorRequestCancel = -204;
        /// <summary>
        /// A constant for ERROR_REQUEST_FAIL
        /// </summary>
        [Register ("ERROR_REQUEST_FAIL")]
        public const int ErrorRequestFail = -201;
        /// <summary>
        /// A constant for ERROR_REQUEST_FORBIDDEN_IN_BG
        /// </summary>
        [Register ("ERROR_REQUEST_FORBIDDEN_IN_BG")]
        public const int ErrorRequestForbiddenInBg = -205;
        /// <summary>
        /// A constant for ERROR_REQUEST_TIME_OUT
        /// </summary>
        [Register ("ERROR_REQUEST_TIME_OUT")]
        public const int ErrorRequestTimeOut = -202;
        /// <summary>
        /// A constant for ERROR_SESSION_INVALID
        /// </summary>
        [Register ("ERROR_SESSION_INVALID")]
        public const int ErrorSessionInvalid = -301;
        /// <summary>
        /// A constant for ERROR_SOCKET_TIME_OUT
        /// </summary>
        [Register ("ERROR_SOCKET_TIME_OUT")]
        public const int ErrorSocketTimeOut = -401;
        /// <summary>
        /// A constant for ERROR_SSL_ERROR
        /// </summary>
        [Register ("ERROR_SSL_ERROR")]
        public const int ErrorSslError = -402;
        /// <summary>
        /// A constant for ERROR_TNET_EXCEPTION
        /// </summary>
        [Register ("ERROR_TNET_EXCEPTION")]
        public const int ErrorTnetException = -300;
        /// <summary>
        /// A constant for ERROR_TNET_REQUEST_FAIL
        /// </summary>
        [Register ("ERROR_TNET_REQUEST_FAIL")]
        public const int ErrorTnetRequestFail = -304;
        /// <summary>
        /// A constant for ERROR_UNKNOWN
        /// </summary>
        [Register ("ERROR_UNKNOWN")]
        public const int ErrorUnknown = -100;
        /// <summary>
        /// A constant for ERROR_UNKNOWN_HOST_EXCEPTION
        /// </summary>
        [Register ("ERROR_UNKNOWN_HOST_EXCEPTION")]
        public const int ErrorUnknownHostException = -405;
        /// <summary>
        /// A constant for SC_OK
        /// </summary>
        [Register ("SC_OK")]
        public const int ScOk = 200;
        /// <summary>
        /// JNI handle of the Java class anet/channel/util/ErrorConstant, read from _members so
        /// every member of this wrapper uses the same class reference.
        /// </summary>
        internal static IntPtr 
            class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the binding runtime the member table used to reach Java methods. The attributes
        /// hide it from the debugger and from code completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, names the Java class and managed type this wrapper binds,
        /// so the runtime can tell a call on this exact type from one on a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer decides whether
        /// this wrapper takes over the JNI reference.
        /// </summary>
        protected ErrorConstant (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The class name must match the Register attribute on this type, or every method lookup
        /// fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("anet/channel/util/ErrorConstant", typeof (ErrorConstant));
        [Register (".ctor", "()V", "")]
        [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public unsafe ErrorConstant () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java side created the object and this managed peer
            // is only being attached; creating another Java instance here would leave two for one
            // wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // Allocate the Java object, store its handle so the local reference is owned by this
            // wrapper, then run the no-argument Java constructor; the handle must be set before
            // FinishCreateInstance acts on this.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [global::Android.Runtime.Register ("formatMsg", "(ILjava/lang/String;)Ljava/lang/String;", "")]
        public static unsafe string FormatMsg (int p0, string p1)
        {
            // This local reference must be released in the finally block whether or not the call
            // throws, since JNI local reference slots are limited.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                // Argument order must follow the signature (ILjava/lang/String;): the int code
                // first, then the string.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("formatMsg.(ILjava/lang/String;)Ljava/lang/String;", __args);
                // TransferLocalRef lets GetString release the returned local reference after
                // copying it into a managed string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        [global::Android.Runtime.Register ("getErrMsg", "(I)Ljava/lang/String;", "")]
        public static unsafe string GetErrMsg (int p0)
        {
            // The single int argument of getErrMsg; the result is converted and released as in
            // FormatMsg.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getErrMsg.(I)Ljava/lang/String;", __args);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
