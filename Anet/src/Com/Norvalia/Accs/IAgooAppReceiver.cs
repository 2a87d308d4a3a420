/*
 * Lets managed code stand in for the Java abstract class com/norvalia/accs/IAgooAppReceiver. A
 * subclass supplies the app key and handles the bind callback, and each Register attribute ties a
 * member to its Java name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvalia.Accs {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs']/class[@name='IAgooAppReceiver']"
	[global::Android.Runtime.Register ("com/norvalia/accs/IAgooAppReceiver", DoNotGenerateAcw=true)]
	public abstract class IAgooAppReceiver : global::Java.Lang.Object {
		/// <summary>
		/// One instance per type resolves the Java class by its JNI name. The class handle, the
		/// peer members and both threshold values below all read from it, so they describe the same
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/IAgooAppReceiver", typeof (IAgooAppReceiver));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected IAgooAppReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract string Appkey {
			// ()Ljava/lang/String; means no arguments and a Java string as the result.
			[Register ("getAppkey", "()Ljava/lang/String;", "GetGetAppkeyHandler")] get;
		}

		/// <summary>
		/// (ILjava/lang/String;)V means an int and then a string, with no result; p0 and p1 keep
		/// that order.
		/// </summary>
		[Register ("onBindApp", "(ILjava/lang/String;)V", "GetOnBindApp_ILjava_lang_String_Handler")]
		public abstract void OnBindApp (int p0, string p1);
	}
}
