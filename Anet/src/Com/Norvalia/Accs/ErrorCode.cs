/*
 * Exposes a Java error-code class and its nested enum to C# through JNI. The integer constants are
 * plain C# literals, so reading them never touches Java. Every other member forwards to Java
 * through the one static `_members` table declared at the bottom of each class: static enum
 * fields, `values`, `valueOf`, `convertError`, `isChannelError` and the instance `getErrorCode`.
 * Each Java result arrives as a JNI local reference, and `GetObject` or `GetArray` takes ownership
 * of it so the reference is released once it has been wrapped.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvalia.Accs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode']"
	[global::Android.Runtime.Register ("com/norvalia/accs/ErrorCode", DoNotGenerateAcw=true)]
	public partial class ErrorCode : global::Java.Lang.Object {
		/// <summary>
		/// Gives the raw JNI class handle from the shared member table, so other code can reach
		/// this Java class without looking it up again by name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the `Java.Lang.Object` base at this class's member table, so inherited JNI calls
		/// resolve against `com/norvalia/accs/ErrorCode` rather than a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with `ThresholdType`, this lets the runtime tell an exact instance of this Java
		/// class from a managed subclass, which decides whether calls are dispatched virtually or
		/// non-virtually.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; `transfer` tells the wrapper whether it takes
		/// over the given reference or leaves it to the caller.
		/// </summary>
		protected ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode']/constructor[@name='ErrorCode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the object is being built because Java already made the instance, the base
			// constructor has set `Handle`; returning here keeps a second Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// `GetType()` is passed instead of `typeof(ErrorCode)`, so a managed subclass gets its
			// own Java peer class. The handle is set before `FinishCreateInstance` runs the Java
			// `()V` constructor, so calls back from that constructor already find this wrapper.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// These values are C# constants, so callers compile them in as literals. Editing one here
		/// changes neither the Java side nor assemblies that were already built. The negative codes
		/// cover -1 through -17 with no gaps, and no two constants share a value.
		/// </summary>
		[Register ("ACCS_DISABLEED")]
		public const int AccsDisableed = -17;

		[Register ("APPKEY_NULL")]
		public const int AppkeyNull = -14;

		[Register ("APPRECEIVER_NULL")]
		public const int AppreceiverNull = -16;

		[Register ("APPSECRET_NULL")]
		public const int AppsecretNull = -15;

		[Register ("APP_NOT_BIND")]
		public const int AppNotBind = 300;

		[Register ("AUTH_EXCEPTION")]
		public const int AuthException = -7;

		[Register ("AUTH_PARAM_ERROR")]
		public const int AuthParamError = -6;

		[Register ("CON_DISCONNECTED")]
		public const int ConDisconnected = -10;

		[Register ("DM_APPKEY_INVALID")]
		public const int DmAppkeyInvalid = 303;

		[Register ("DM_DEVICEID_INVALID")]
		public const int DmDeviceidInvalid = 302;

		[Register ("DM_PACKAGENAME_INVALID")]
		public const int DmPackagenameInvalid = 304;

		[Register ("DM_TAIR_ERROR")]
		public const int DmTairError = 102;

		[Register ("MESSAGE_HOST_NULL")]
		public const int MessageHostNull = -5;

		/// <summary>
		/// This value is `70008`; it stands apart from the `70020`–`70023` group defined further
		/// down.
		/// </summary>
		[Register ("MESSAGE_QUEUE_FULL")]
		public const int MessageQueueFull = 70008;

		[Register ("MESSAGE_TOO_LARGE")]
		public const int MessageTooLarge = -4;

		[Register ("NETWORK_FAIL")]
		public const int NetworkFail = -1;

		[Register ("NO_NETWORK")]
		public const int NoNetwork = -13;

		[Register ("PARAMETER_ERROR")]
		public const int ParameterError = -2;

		[Register ("PING_TIME_OUT")]
		public const int PingTimeOut = -12;

		[Register ("REQ_TIME_OUT")]
		public const int ReqTimeOut = -9;

		[Register ("SERVICE_NOT_AVAILABLE")]
		public const int ServiceNotAvailable = -3;

		/// <summary>
		/// The four `SERVIER_` constants form the unbroken block `70020`–`70023`.
		/// </summary>
		[Register ("SERVIER_ANTI_BRUSH")]
		public const int ServierAntiBrush = 70022;

		[Register ("SERVIER_HIGH_LIMIT")]
		public const int ServierHighLimit = 70021;

		[Register ("SERVIER_HIGH_LIMIT_BRUSH")]
		public const int ServierHighLimitBrush = 70023;

		[Register ("SERVIER_LOW_LIMIT")]
		public const int ServierLowLimit = 70020;

		[Register ("SESSION_NULL")]
		public const int SessionNull = -11;

		/// <summary>
		/// Success is `200`, not `0`, so callers must compare against this constant; a test against
		/// zero would treat success as an error.
		/// </summary>
		[Register ("SUCCESS")]
		public const int Success = 200;

		[Register ("UNKNOWN_ERROR")]
		public const int UnknownError = -8;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']"
		[global::Android.Runtime.Register ("com/norvalia/accs/ErrorCode$INIT_ERROR", DoNotGenerateAcw=true)]
		public sealed partial class INIT_ERROR : global::Java.Lang.Enum {
			/// <summary>
			/// Class handle for the nested Java enum, kept apart from the outer class's handle
			/// because it has its own member table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='APPKEY_NULL']"
			[Register ("APPKEY_NULL")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR AppkeyNull {
				get {
					// Each read makes a new JNI static-field fetch and wraps the result, so code
					// that reads an enum value in a loop can keep it in a local. Every other
					// enum-field getter in this class works the same way.
					const string __id = "APPKEY_NULL.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='APPRECEIVER_NULL']"
			[Register ("APPRECEIVER_NULL")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR AppreceiverNull {
				get {
					const string __id = "APPRECEIVER_NULL.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='APPSECRET_NULL']"
			[Register ("APPSECRET_NULL")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR AppsecretNull {
				get {
					const string __id = "APPSECRET_NULL.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='CONN_INVALID']"
			[Register ("CONN_INVALID")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ConnInvalid {
				get {
					const string __id = "CONN_INVALID.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Calls `getErrorCode` non-virtually, which is correct because the class is sealed and
			/// no override can exist. Each read crosses JNI again.
			/// </summary>
			public unsafe int ErrorCode {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/method[@name='getErrorCode' and count(parameter)=0]"
				[Register ("getErrorCode", "()I", "")]
				get {
					const string __id = "getErrorCode.()I";

					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='NO_CONNECTTION']"
			[Register ("NO_CONNECTTION")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR NoConnecttion {
				get {
					const string __id = "NO_CONNECTTION.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='NO_NETWORK']"
			[Register ("NO_NETWORK")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR NoNetwork {
				get {
					const string __id = "NO_NETWORK.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='REQ_TIME_OUT']"
			[Register ("REQ_TIME_OUT")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ReqTimeOut {
				get {
					const string __id = "REQ_TIME_OUT.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='SERVER_APPKEY_INVALID']"
			[Register ("SERVER_APPKEY_INVALID")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ServerAppkeyInvalid {
				get {
					const string __id = "SERVER_APPKEY_INVALID.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='SERVER_DEVICEID_INVALID']"
			[Register ("SERVER_DEVICEID_INVALID")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ServerDeviceidInvalid {
				get {
					const string __id = "SERVER_DEVICEID_INVALID.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='SERVER_PACKAGENAME_INVALID']"
			[Register ("SERVER_PACKAGENAME_INVALID")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ServerPackagenameInvalid {
				get {
					const string __id = "SERVER_PACKAGENAME_INVALID.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='SERVER_TAIR_ERROR']"
			[Register ("SERVER_TAIR_ERROR")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ServerTairError {
				get {
					const string __id = "SERVER_TAIR_ERROR.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR Success {
				get {
					const string __id = "SUCCESS.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/field[@name='UNKNOWN_ERROR']"
			[Register ("UNKNOWN_ERROR")]
			public static global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR UnknownError {
				get {
					const string __id = "UNKNOWN_ERROR.Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal only: enum constants exist on the Java side, and this constructor just
			/// wraps a reference that Java has handed back.
			/// </summary>
			internal INIT_ERROR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;", "")]
			public static unsafe global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ValueOf (string p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";

				// The managed string becomes a Java string local reference. The `finally` deletes
				// it even when the Java call throws. As with any Java enum, `valueOf` throws for a
				// name that matches no constant, and for a null name.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					// A one-slot argument buffer on the stack, matching the single `String`
					// parameter in the JNI signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode.INIT_ERROR']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/norvalia/accs/ErrorCode$INIT_ERROR;", "")]
			public static unsafe global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR[] Values ()
			{
				const string __id = "values.()[Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";

				// Java's `values()` hands back a fresh array on every call. `GetArray` then copies
				// it into a managed array of wrappers and takes ownership of the Java array
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR));
			}

			/// <summary>
			/// Looked up by the JNI name `com/norvalia/accs/ErrorCode$INIT_ERROR`, which must match
			/// the `Register` attribute on the nested class, or every field and method lookup above
			/// fails.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/ErrorCode$INIT_ERROR", typeof (INIT_ERROR));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode']/method[@name='convertError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("convertError", "(I)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;", "")]
		public static unsafe global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR ConvertError (int p0)
		{
			// Hands the integer to Java's `convertError` and wraps the enum it returns. If Java
			// returns null, the zero handle gives a null result here, so callers should check for
			// it.
			const string __id = "convertError.(I)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.ErrorCode.INIT_ERROR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs']/class[@name='ErrorCode']/method[@name='isChannelError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isChannelError", "(I)Z", "")]
		public static unsafe bool IsChannelError (int p0)
		{
			// Hands the integer to Java's `isChannelError` and returns its boolean as is; this
			// class adds no checks of its own.
			const string __id = "isChannelError.(I)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		}

		/// <summary>
		/// The outer class's member table. It resolves the class by the same JNI name used in
		/// `Register`, and every JNI call in the outer class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/ErrorCode", typeof (ErrorCode));
	}
}
