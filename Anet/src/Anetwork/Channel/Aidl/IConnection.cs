using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Aidl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='anetwork.channel.aidl']/interface[@name='Connection']"
	[Register ("anetwork/channel/aidl/Connection", "", "Anetwork.Channel.Aidl.IConnectionInvoker")]
	public partial interface IConnection : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("anetwork/channel/aidl/Connection", DoNotGenerateAcw=true)]
	internal partial class IConnectionInvoker : global::Java.Lang.Object, IConnection {
		/// <summary>
		/// Keyed by the Java name Connection, not IConnection, since that is the type JNI knows.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/aidl/Connection", typeof (IConnectionInvoker));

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

		/// <summary>
		/// Public so the runtime can build it from a raw handle when a Java Connection comes back,
		/// as from GetConnection.
		/// </summary>
		public IConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
