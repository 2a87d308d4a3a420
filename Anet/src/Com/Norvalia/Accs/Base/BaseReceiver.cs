/*
 * Binds the Java class BaseReceiver as a managed peer with no Java methods exposed; in this
 * binding it derives from Java.Lang.Object rather than from any Android receiver type. The static
 * _members table gives class_ref and ThresholdClass the JNI class handle, and gives ThresholdType
 * the managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvalia.Accs.Base {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs.base']/class[@name='BaseReceiver']"
	[global::Android.Runtime.Register ("com/norvalia/accs/base/BaseReceiver", DoNotGenerateAcw=true)]
	public class BaseReceiver : global::Java.Lang.Object {
		/// <summary>
		/// Keyed by the JNI type name, which must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/base/BaseReceiver", typeof (BaseReceiver));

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

		/// <summary>
		/// Protected and handle-based: subclasses and the runtime wrap an existing Java object, and
		/// transfer decides whether this wrapper releases the passed reference.
		/// </summary>
		protected BaseReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
