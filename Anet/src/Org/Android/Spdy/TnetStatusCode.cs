/*
 * Exposes the Java class org/android/spdy/TnetStatusCode to .NET. Its integer status codes appear
 * as C# constants, which are inlined where they are used and need no Java call. Its no-argument
 * constructor and three static int-to-int methods are reached through JNI. Every call into Java
 * goes through the single static _members table, which finds the Java class by name and finds
 * methods by name plus JNI signature. Each static method packs its one int into a stack-allocated
 * argument array and returns whatever int the Java method returns.
 */
namespace Org.Android.Spdy {
	/// <summary>
	/// <para>TNET status code.</para>
	/// </summary>
	/// <java-name>
	/// org/android/spdy/TnetStatusCode
	/// </java-name>
	[global::Android.Runtime.RegisterAttribute ("org/android/spdy/TnetStatusCode", DoNotGenerateAcw=true)]
	public sealed class TnetStatusCode : global::Java.Lang.Object {
		/// <summary>
		/// Gives callers in the same assembly the raw JNI handle of the Java class, for places that
		/// need a jclass instead of a managed wrapper.
		/// </summary>
		internal static nint class_ref {
			get {
				// Reads the class reference from the shared _members table, so this value matches
				// the one used by ThresholdClass.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared static table to the Java.Interop base, so every instance uses the same
		/// class and method lookups, however it was constructed.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static instance and never a per-object copy.
			get { return _members; }
		}

		/// <java-name>
		/// EASY_DEFAULT_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_DEFAULT_ERROR")]
		public const int EasyDefaultError = -3800;
		/// <java-name>
		/// EASY_EAGAIN
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_EAGAIN")]
		public const int EasyEagain = -3848;
		/// <java-name>
		/// EASY_OK
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_OK")]
		public const int EasyOk = 0;
		/// <java-name>
		/// EASY_REASON_CANCEL
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_CANCEL")]
		public const int EasyReasonCancel = -2005;
		/// <java-name>
		/// EASY_REASON_CONN_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_CONN_ERROR")]
		public const int EasyReasonConnError = -2500;
		/// <java-name>
		/// EASY_REASON_CONN_NOT_EXISTS
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_CONN_NOT_EXISTS")]
		public const int EasyReasonConnNotExists = -2001;
		/// <java-name>
		/// EASY_REASON_CONN_TIMEOUT
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_CONN_TIMEOUT")]
		public const int EasyReasonConnTimeout = -2003;
		/// <java-name>
		/// EASY_REASON_DISCONNECT
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_DISCONNECT")]
		public const int EasyReasonDisconnect = -2002;
		/// <java-name>
		/// EASY_REASON_HANDSHAKE_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_HANDSHAKE_ERROR")]
		public const int EasyReasonHandshakeError = -3000;
		/// <java-name>
		/// EASY_REASON_INVALID_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_INVALID_DATA")]
		public const int EasyReasonInvalidData = -2037;
		/// <java-name>
		/// EASY_REASON_IO_STOPED
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_IO_STOPED")]
		public const int EasyReasonIoStoped = -2030;
		/// <java-name>
		/// EASY_REASON_NO_MEM
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_NO_MEM")]
		public const int EasyReasonNoMem = -2031;
		/// <java-name>
		/// EASY_REASON_READ_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_READ_ERROR")]
		public const int EasyReasonReadError = -2100;
		/// <java-name>
		/// EASY_REASON_SERVER_CLOSE
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_SERVER_CLOSE")]
		public const int EasyReasonServerClose = -2032;
		/// <java-name>
		/// EASY_REASON_SESSION_TIMEOUT
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_SESSION_TIMEOUT")]
		public const int EasyReasonSessionTimeout = -2004;
		/// <java-name>
		/// EASY_REASON_SLIGHTSSL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_SLIGHTSSL_ERROR")]
		public const int EasyReasonSlightsslError = -3500;
		/// <java-name>
		/// EASY_REASON_SPDYINIT_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_SPDYINIT_ERROR")]
		public const int EasyReasonSpdyinitError = -2036;
		/// <java-name>
		/// EASY_REASON_WRITE_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REASON_WRITE_ERROR")]
		public const int EasyReasonWriteError = -2300;
		/// <java-name>
		/// EASY_REQ_STAGE_NOT_SEND
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REQ_STAGE_NOT_SEND")]
		public const int EasyReqStageNotSend = -1;
		/// <java-name>
		/// EASY_REQ_STAGE_SEND_FAIL
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REQ_STAGE_SEND_FAIL")]
		public const int EasyReqStageSendFail = -2;
		/// <java-name>
		/// EASY_REQ_STATE_OK
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REQ_STATE_OK")]
		public const int EasyReqStateOk = 0;
		/// <java-name>
		/// EASY_REQ_STATE_PROCESS_RSP_FAIL
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_REQ_STATE_PROCESS_RSP_FAIL")]
		public const int EasyReqStateProcessRspFail = -3;
		/// <java-name>
		/// EASY_SPDY_CANCEL
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_CANCEL")]
		public const int EasySpdyCancel = -2014;
		/// <java-name>
		/// EASY_SPDY_FLOW_CONTROL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_FLOW_CONTROL_ERROR")]
		public const int EasySpdyFlowControlError = -2016;
		/// <java-name>
		/// EASY_SPDY_FRAME_TOO_LARGE
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_FRAME_TOO_LARGE")]
		public const int EasySpdyFrameTooLarge = -2020;
		/// <java-name>
		/// EASY_SPDY_INTERNAL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_INTERNAL_ERROR")]
		public const int EasySpdyInternalError = -2015;
		/// <java-name>
		/// EASY_SPDY_INVALID_CREDENTIALS
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_INVALID_CREDENTIALS")]
		public const int EasySpdyInvalidCredentials = -2019;
		/// <java-name>
		/// EASY_SPDY_INVALID_STREAM
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_INVALID_STREAM")]
		public const int EasySpdyInvalidStream = -2011;
		/// <java-name>
		/// EASY_SPDY_PROTOCOL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_PROTOCOL_ERROR")]
		public const int EasySpdyProtocolError = -2010;
		/// <java-name>
		/// EASY_SPDY_REFUSED_STREAM
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_REFUSED_STREAM")]
		public const int EasySpdyRefusedStream = -2012;
		/// <java-name>
		/// EASY_SPDY_SESSION_INTERNAL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_SESSION_INTERNAL_ERROR")]
		public const int EasySpdySessionInternalError = -2022;
		/// <java-name>
		/// EASY_SPDY_SESSION_PROTOCOL_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_SESSION_PROTOCOL_ERROR")]
		public const int EasySpdySessionProtocolError = -2021;
		/// <java-name>
		/// EASY_SPDY_STREAM_ALREADY_CLOSED
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_STREAM_ALREADY_CLOSED")]
		public const int EasySpdyStreamAlreadyClosed = -2018;
		/// <java-name>
		/// EASY_SPDY_STREAM_IN_USE
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_STREAM_IN_USE")]
		public const int EasySpdyStreamInUse = -2017;
		/// <java-name>
		/// EASY_SPDY_UNSUPPORTED_VERSION
		/// </java-name>
		[global::Android.Runtime.Register ("EASY_SPDY_UNSUPPORTED_VERSION")]
		public const int EasySpdyUnsupportedVersion = -2013;
		/// <java-name>
		/// TNET_JNI_ERR_ASYNC_CLOSE
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_ASYNC_CLOSE")]
		public const int TnetJniErrAsyncClose = -1104;
		/// <java-name>
		/// TNET_JNI_ERR_BASE
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_BASE")]
		public const int TnetJniErrBase = -1101;
		/// <java-name>
		/// TNET_JNI_ERR_INVLID_PARAM
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_INVLID_PARAM")]
		public const int TnetJniErrInvlidParam = -1102;
		/// <java-name>
		/// TNET_JNI_ERR_LOAD_SO_FAIL
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_LOAD_SO_FAIL")]
		public const int TnetJniErrLoadSoFail = -1108;
		/// <java-name>
		/// TNET_JNI_ERR_NOT_SUPPORT_API
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_NOT_SUPPORT_API")]
		public const int TnetJniErrNotSupportApi = -1107;
		/// <java-name>
		/// TNET_JNI_ERR_NO_MEM
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_NO_MEM")]
		public const int TnetJniErrNoMem = -1101;
		/// <java-name>
		/// TNET_JNI_ERR_STATUS_ERR
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_JNI_ERR_STATUS_ERR")]
		public const int TnetJniErrStatusErr = -1103;
		/// <java-name>
		/// TNET_SESSION_EXCEED_MAXED
		/// </java-name>
		[global::Android.Runtime.Register ("TNET_SESSION_EXCEED_MAXED")]
		public const int TnetSessionExceedMaxed = -1105;

		/// <summary>
		/// Wraps an existing Java object reference instead of creating a new Java object; transfer
		/// decides whether this wrapper takes over that JNI reference or leaves it owned by the
		/// caller.
		/// </summary>
		internal TnetStatusCode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, JNI signature "()V". The
		/// base call passes a zero handle with DoNotTransfer, so no Java object is attached when
		/// the body starts.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		unsafe public TnetStatusCode ()
			: base (
				global::System.IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object is already attached to this wrapper; going
			// on would create a second Java object for the same managed peer.
			if (Handle != global::System.IntPtr.Zero)
				return;
		
			// Starts construction for signature "()V" with no arguments (null) and yields the new
			// object's local reference.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Attaches that local reference to this wrapper, which takes ownership of it, before
			// construction is finished.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction for the same "()V" signature; it has to follow SetHandle
			// because it works on the handle attached above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Sends p0 to Java's static getErrno(int) and returns its int; how the result is derived
		/// from p0 is decided entirely on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("getErrno", "(I)I", "")]
		unsafe public static int GetErrno (int p0)
		{

			// One slot, because the signature "(I)I" has exactly one int parameter; the stack
			// memory lasts only until return, which is enough for this synchronous call.
			global::Java.Interop.JniArgumentValue* __a = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Wraps the int as a JNI argument value in the single slot.
			__a [0] = new Java.Interop.JniArgumentValue (p0);
			// The key "getErrno.(I)I" is method name plus signature and must match the Java method
			// exactly, or the lookup finds nothing.
			return _members.StaticMethods.InvokeInt32Method ("getErrno.(I)I", __a);
		}

		/// <summary>
		/// Sends p0 to Java's static getReqStage(int) and returns its int result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("getReqStage", "(I)I", "")]
		unsafe public static int GetReqStage (int p0)
		{

			// Same single-int layout as GetErrno, matching "(I)I".
			global::Java.Interop.JniArgumentValue* __a = stackalloc global::Java.Interop.JniArgumentValue [1];
			__a [0] = new Java.Interop.JniArgumentValue (p0);
			// Static call, so no instance handle is involved; only the class from _members.
			return _members.StaticMethods.InvokeInt32Method ("getReqStage.(I)I", __a);
		}

		/// <summary>
		/// Sends p0 to Java's static getStatusCode(int) and returns its int result unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("getStatusCode", "(I)I", "")]
		unsafe public static int GetStatusCode (int p0)
		{

			// One argument slot for the one int in "(I)I".
			global::Java.Interop.JniArgumentValue* __a = stackalloc global::Java.Interop.JniArgumentValue [1];
			__a [0] = new Java.Interop.JniArgumentValue (p0);
			// Name and signature key must stay in step with the Register attribute above the
			// method.
			return _members.StaticMethods.InvokeInt32Method ("getStatusCode.(I)I", __a);
		}
		/// <summary>
		/// The single lookup table shared by every member here. It is built from the Java class
		/// name and the managed type, so the two are tied together once for the whole class.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/android/spdy/TnetStatusCode", typeof (TnetStatusCode));

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for, when the base
		/// resolves calls against the class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Taken from _members, so it always agrees with class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base the managed type that pairs with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members, which is typeof(TnetStatusCode).
			get { return _members.ManagedPeerType; }
		}
	}
}
