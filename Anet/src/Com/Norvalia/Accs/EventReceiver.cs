/*
 * Wraps a Java receiver class so C# code can create it or receive it from Java; all of its
 * behaviour comes from `BaseReceiver` and the Java side.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvalia.Accs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs']/class[@name='EventReceiver']"
	[global::Android.Runtime.Register ("com/norvalia/accs/EventReceiver", DoNotGenerateAcw=true)]
	public partial class EventReceiver : global::Com.Norvalia.Accs.Base.BaseReceiver {
		/// <summary>
		/// Raw JNI class handle, taken from the static member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Sends inherited JNI calls to this receiver's Java class instead of the base receiver's.
		/// </summary>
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
		/// Wraps an existing Java reference; `transfer` decides whether this wrapper owns it.
		/// </summary>
		protected EventReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvalia.accs']/class[@name='EventReceiver']/constructor[@name='EventReceiver' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EventReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the instance, so no second object is
			// built.
			if (Handle != IntPtr.Zero)
				return;

			// Uses `GetType()` so subclasses map to their own Java class. The handle is set before
			// the Java constructor runs.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/EventReceiver", typeof (EventReceiver));
	}
}
