/*
 * Exposes the Java class anet.channel.strategy.dispatch.DispatchConstants to .NET through JNI.
 * String keys are copied in as C# constants, while the array-valued static fields and the static
 * methods are reached at run time through the shared _members table. That table resolves each Java
 * member from a "name.signature" string. Reads and calls that return a Java reference hand the
 * returned local reference to the wrapper they build. Writes create a temporary local JNI
 * reference and delete it in a finally block once Java has the value. Apart from the constants, no
 * value is held on the managed side; each access goes to the Java class.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Anet.Channel.Strategy.Dispatch{

	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']"
	[global::Android.Runtime.Register ("anet/channel/strategy/dispatch/DispatchConstants", DoNotGenerateAcw=true)]
	public class DispatchConstants : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='ANDROID']"
		[Register ("ANDROID")]
		public const string Android = (string) "android";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='AMDC_SERVER_FIX_IP']"
		[Register ("AMDC_SERVER_FIX_IP")]
		public static global::System.Collections.Generic.IList<string[]> AmdcServerFixIp {
			// Reads the Java static field on every access, with no managed cache. The descriptor
			// "[[Ljava/lang/String;" is the JNI type for String[][], so each element of the
			// returned list is one string array.
			get {
				// TransferLocalRef gives the local reference returned by GetObjectValue to the
				// JavaArray wrapper, so this getter does not delete it itself.
				return global::Android.Runtime.JavaArray<string[]>.FromJniHandle (_members.StaticFields.GetObjectValue ("AMDC_SERVER_FIX_IP.[[Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Converts the managed list into a new Java String[][] and stores it in the static
			// field, replacing the previous Java array as a whole.
			set {
				// ToLocalJniHandle yields a local reference that this method owns, which is why it
				// must be released below.
				IntPtr native_value = global::Android.Runtime.JavaArray<string[]>.ToLocalJniHandle (value);
				try {
					// The text after the dot must match the Java field's type descriptor exactly,
					// or the field lookup fails before anything is written.
					_members.StaticFields.SetValue ("AMDC_SERVER_FIX_IP.[[Ljava/lang/String;", new JniObjectReference (native_value)); 
				} finally {
					// Runs even if SetValue throws, so a failed write does not leak a local
					// reference. Once the write succeeds, the Java field holds the array through
					// its own reference.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='APPKEY']"
		[Register ("APPKEY")]
		public const string Appkey = (string) "appkey";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='APP_NAME']"
		[Register ("APP_NAME")]
		public const string AppName = (string) "appName";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='APP_VERSION']"
		[Register ("APP_VERSION")]
		public const string AppVersion = (string) "appVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='BSSID']"
		[Register ("BSSID")]
		public const string Bssid = (string) "bssid";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='CARRIER']"
		[Register ("CARRIER")]
		public const string Carrier = (string) "carrier";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='CHANNEL']"
		[Register ("CHANNEL")]
		public const string Channel = (string) "channel";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='CONFIG_VERSION']"
		[Register ("CONFIG_VERSION")]
		public const string ConfigVersion = (string) "cv";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='DEVICEID']"
		[Register ("DEVICEID")]
		public const string Deviceid = (string) "deviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='DOMAIN']"
		[Register ("DOMAIN")]
		public const string Domain = (string) "domain";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='HOSTS']"
		[Register ("HOSTS")]
		public const string Hosts = (string) "hosts";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='initHostArray']"
		[Register ("initHostArray")]
		public static global::System.Collections.Generic.IList<string> InitHostArray {
			// Works like AmdcServerFixIp, but for a one-dimensional field: "[Ljava/lang/String;"
			// is the JNI descriptor for String[].
			get {
				// Each read fetches the current Java array, so values written from Java since the
				// last read are seen here.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (_members.StaticFields.GetObjectValue ("initHostArray.[Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java String[] from the managed list. The local reference is dropped in
				// the finally block after the static field has been set.
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
				try {
					// The descriptor must match the Java field's type exactly, or the lookup
					// fails.
					_members.StaticFields.SetValue ("initHostArray.[Ljava/lang/String;", new JniObjectReference (native_value)); 
				} finally {
					// Deleting the local reference does not clear the field; the stored array
					// stays reachable from the Java class.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='LATITUDE']"
		[Register ("LATITUDE")]
		public const string Latitude = (string) "lat";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='LONGTITUDE']"
		[Register ("LONGTITUDE")]
		public const string Longtitude = (string) "lng";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='MACHINE']"
		[Register ("MACHINE")]
		public const string Machine = (string) "machine";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='MNC']"
		[Register ("MNC")]
		public const string Mnc = (string) "mnc";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='NET_TYPE']"
		[Register ("NET_TYPE")]
		public const string NetType = (string) "netType";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='OTHER']"
		[Register ("OTHER")]
		public const string Other = (string) "other";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='PLATFORM']"
		[Register ("PLATFORM")]
		public const string Platform = (string) "platform";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='PLATFORM_VERSION']"
		[Register ("PLATFORM_VERSION")]
		public const string PlatformVersion = (string) "platformVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='PRE_IP']"
		[Register ("PRE_IP")]
		public const string PreIp = (string) "preIp";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='serverPath']"
		[Register ("serverPath")]
		public const string ServerPath = (string) "/amdc/mobileDispatch";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='SID']"
		[Register ("SID")]
		public const string Sid = (string) "sid";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='SIGN']"
		[Register ("SIGN")]
		public const string Sign = (string) "sign";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='SIGNTYPE']"
		[Register ("SIGNTYPE")]
		public const string Signtype = (string) "signType";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='SIGN_SPLIT_SYMBOL']"
		[Register ("SIGN_SPLIT_SYMBOL")]
		public const string SignSplitSymbol = (string) "&";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='STACK_TYPE']"
		[Register ("STACK_TYPE")]
		public const string StackType = (string) "stackType";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='TIMESTAMP']"
		[Register ("TIMESTAMP")]
		public const string Timestamp = (string) "t";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='VERSION']"
		[Register ("VERSION")]
		public const string Version = (string) "v";

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/field[@name='VER_CODE']"
		[Register ("VER_CODE")]
		public const string VerCode = (string) "5.0";

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/constructor[@name='DispatchConstants' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DispatchConstants () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If this peer already wraps a Java object, no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocation goes through GetType() so that a managed subclass is paired with a Java
			// object for its own type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so the
			// managed peer is already bound when that constructor executes.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each read calls the Java static getAmdcServerDomain() again; the result is not cached
		/// here.
		/// </summary>
		public static unsafe string AmdcServerDomain {
			// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/method[@name='getAmdcServerDomain' and count(parameter)=0]"
			[Register ("getAmdcServerDomain", "()Ljava/lang/String;", "")]
			get {
				// JNIEnv.GetString turns the returned java.lang.String into a managed string and
				// releases the local reference because of TransferLocalRef.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getAmdcServerDomain.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/method[@name='getAmdcServerFixIp' and count(parameter)=0]"
		[Register ("getAmdcServerFixIp", "()[Ljava/lang/String;", "")]
		public static unsafe string[] GetAmdcServerFixIp ()
		{
			// The returned Java String[] is turned into a managed string[]. The cast matches the
			// element type typeof(string) passed to GetArray.
			return (string[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getAmdcServerFixIp.()[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/method[@name='isAmdcServerDomain' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isAmdcServerDomain", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsAmdcServerDomain (string p0)
		{
			// Creates a Java string for the argument as a local reference. The finally block
			// deletes it whether the call returns or throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// One argument slot is allocated on the stack, and the pointer is only used during
				// the call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Returns the boolean result of the Java static method isAmdcServerDomain for the
				// given string.
				return _members.StaticMethods.InvokeBooleanMethod ("isAmdcServerDomain.(Ljava/lang/String;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/method[@name='setAmdcServerDomain' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setAmdcServerDomain", "([Ljava/lang/String;)V", "")]
		public static unsafe void SetAmdcServerDomain (string[] p0)
		{
			// Copies the managed string[] into a new Java String[] that is passed to
			// setAmdcServerDomain.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setAmdcServerDomain.([Ljava/lang/String;)V", __args);
			} finally {
				// After the call, when p0 is not null, the Java array's contents are copied back
				// into p0 and the local reference is then released. Changes Java made to the array
				// during the call therefore show up in the caller's array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the Java call and the copy-back have finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchConstants']/method[@name='setAmdcServerFixIp' and count(parameter)=1 and parameter[1][@type='java.lang.String[][]']]"
		[Register ("setAmdcServerFixIp", "([[Ljava/lang/String;)V", "")]
		public static unsafe void SetAmdcServerFixIp (string[][] p0)
		{
			// Builds a Java String[][] from the jagged array, with each inner string[] becoming a
			// Java String[].
			IntPtr native_p0 = JNIEnv.NewArray<string[]> (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("setAmdcServerFixIp.([[Ljava/lang/String;)V", __args);
			} finally {
				if (p0 != null) {
					// Copies the Java array's contents back into the caller's jagged array after
					// the call, as in SetAmdcServerDomain.
					JNIEnv.CopyArray<string[]> (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 alive through the native call and the copy-back.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// One lookup table per type, bound to the Java class
		/// "anet/channel/strategy/dispatch/DispatchConstants". Every field, method and constructor
		/// call above resolves its Java member through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/strategy/dispatch/DispatchConstants", typeof (DispatchConstants));

		/// <summary>
		/// Returns the JNI handle of the bound Java class. The new keyword hides the member of the
		/// same name in the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so inherited operations look
		/// members up on the right Java class. It is hidden from debuggers and the editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, identifies the Java class and managed type this binding stands for,
		/// which the runtime compares against an instance's actual type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members, here DispatchConstants itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer decides
		/// whether this peer takes ownership of that reference.
		/// </summary>
		protected DispatchConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
