/*
 * Wraps the Java class ParcelableRequest, which every RemoteNetworkStub method takes as its
 * request argument. Only the peer plumbing is bound, and no constructor creates a new Java
 * request, so instances come from existing Java references. class_ref, ThresholdClass and
 * ThresholdType all read the single static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Aidl {

	// Metadata.xml XPath class reference: path="/api/package[@name='anetwork.channel.aidl']/class[@name='ParcelableRequest']"
	[global::Android.Runtime.Register ("anetwork/channel/aidl/ParcelableRequest", DoNotGenerateAcw=true)]
	public class ParcelableRequest : global::Java.Lang.Object {
		/// <summary>
		/// Must match the Java name used in RemoteNetworkStub's JNI signatures,
		/// Lanetwork/channel/aidl/ParcelableRequest;, for the types to line up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/aidl/ParcelableRequest", typeof (ParcelableRequest));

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
		/// Protected, so managed callers cannot make one directly; it wraps a reference that is
		/// already held.
		/// </summary>
		protected ParcelableRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
