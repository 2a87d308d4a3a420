/*
 * Declares IParcelableNetworkListener for the Java interface ParcelableNetworkListener, with no
 * callback methods bound, plus an invoker for Java objects that implement it. Values of this type
 * are passed into RemoteNetworkStub.AsyncSend, which casts them to Java.Lang.Object to read their
 * Handle, so a managed implementation needs a Java peer. The invoker's overrides give the runtime
 * the Java class handle and the managed type from one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Aidl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='anetwork.channel.aidl']/interface[@name='ParcelableNetworkListener']"
	[Register ("anetwork/channel/aidl/ParcelableNetworkListener", "", "Anetwork.Channel.Aidl.IParcelableNetworkListenerInvoker")]
	public partial interface IParcelableNetworkListener : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("anetwork/channel/aidl/ParcelableNetworkListener", DoNotGenerateAcw=true)]
	internal partial class IParcelableNetworkListenerInvoker : global::Java.Lang.Object, IParcelableNetworkListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/aidl/ParcelableNetworkListener", typeof (IParcelableNetworkListenerInvoker));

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
		/// Builds a wrapper around a listener created on the Java side; transfer decides whether
		/// this wrapper releases the given reference.
		/// </summary>
		public IParcelableNetworkListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
