/*
 * Connects to .NET a Java listener interface with one callback, onReportConfigChanged, which
 * carries a single boolean. When managed code holds a Java implementation, the invoker forwards
 * the call by packing the flag into a one-slot JNI argument array and invoking the Java method by
 * name and signature. PushConfigChangeEventArgs carries the same flag as a read-only value for
 * event-style handlers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixvonex.Sdk.Android.Push.Beacon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixvonex.sdk.android.push.beacon']/interface[@name='IPushConfigChangeListener']"
	[Register ("com/ixvonex/sdk/android/push/beacon/IPushConfigChangeListener", "", "Com.Ixvonex.Sdk.Android.Push.Beacon.IPushConfigChangeListenerInvoker")]
	public partial interface IPushConfigChangeListener : IJavaObject, IJavaPeerable {
		/// <summary>
		/// (Z)V means one Java boolean and a void return; the third argument names the handler the
		/// runtime binds when Java calls a managed implementation.
		/// </summary>
		[Register ("onReportConfigChanged", "(Z)V", "GetOnReportConfigChanged_ZHandler:Com.Ixvonex.Sdk.Android.Push.Beacon.IPushConfigChangeListenerInvoker, VellaDor")]
		void OnReportConfigChanged (bool p0);
	}

	[global::Android.Runtime.Register ("com/ixvonex/sdk/android/push/beacon/IPushConfigChangeListener", DoNotGenerateAcw=true)]
	internal partial class IPushConfigChangeListenerInvoker : global::Java.Lang.Object, IPushConfigChangeListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixvonex/sdk/android/push/beacon/IPushConfigChangeListener", typeof (IPushConfigChangeListenerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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

		public IPushConfigChangeListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe void OnReportConfigChanged (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Abstract dispatch fits because the interface method has no Java body; the call
			// always reaches the implementing object.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onReportConfigChanged.(Z)V", this, __args);
		}
	}

	/// <summary>
	/// P0 holds the flag Java reported.
	/// </summary>
	public partial class PushConfigChangeEventArgs : global::System.EventArgs {
		/// <summary>
		/// The flag is fixed at construction and has no setter, so every handler sees the same
		/// value.
		/// </summary>
		public PushConfigChangeEventArgs (bool p0)
		{
			this.p0 = p0;
		}

		bool p0;
		public bool P0 {
			get { return p0; }
		}
	}
}
