/*
 * Binds the abstract Java class RemoteNetwork$Stub, which is nested inside RemoteNetwork, and
 * exposes its three request methods. Each method takes the same path: it places arguments in a
 * stack-allocated JNI argument array, turning null into a zero handle, calls the Java method by
 * name and signature through the static _members table, then wraps the returned local reference in
 * a managed type. Virtual dispatch means a Java subclass's override is what runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Aidl {

	// Metadata.xml XPath class reference: path="/api/package[@name='anetwork.channel.aidl']/class[@name='RemoteNetwork.Stub']"
	[global::Android.Runtime.Register ("anetwork/channel/aidl/RemoteNetwork$Stub", DoNotGenerateAcw=true)]
	public abstract class RemoteNetworkStub : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/aidl/RemoteNetwork$Stub", typeof (RemoteNetworkStub));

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

		protected RemoteNetworkStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The name and JNI signature here match the string key passed to InvokeVirtualObjectMethod
		/// below; changing one without the other breaks the lookup.
		/// </summary>
		[Register ("asyncSend", "(Lanetwork/channel/aidl/ParcelableRequest;Lanetwork/channel/aidl/ParcelableNetworkListener;)Lanetwork/channel/aidl/ParcelableFuture;", "")]
		public virtual unsafe global::Anetwork.Channel.Aidl.IParcelableFuture AsyncSend (global::Anetwork.Channel.Aidl.ParcelableRequest p0, global::Anetwork.Channel.Aidl.IParcelableNetworkListener p1)
		{
			// Two slots, one per Java parameter; stackalloc keeps them on the stack, so the
			// pointer is valid only during this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The listener is an interface, so it is cast to Java.Lang.Object to read its Handle;
			// a managed implementation that does not derive from Java.Lang.Object throws
			// InvalidCastException here.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("asyncSend.(Lanetwork/channel/aidl/ParcelableRequest;Lanetwork/channel/aidl/ParcelableNetworkListener;)Lanetwork/channel/aidl/ParcelableFuture;", this, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, which releases
			// it; a Java implementation with no managed subclass is wrapped in
			// IParcelableFutureInvoker.
			return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.IParcelableFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getConnection", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/Connection;", "")]
		public virtual unsafe global::Anetwork.Channel.Aidl.IConnection GetConnection (global::Anetwork.Channel.Aidl.ParcelableRequest p0)
		{
			// One slot for the single request argument; a null request reaches Java as a zero
			// handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getConnection.(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/Connection;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.IConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Unlike the other two methods, this returns a concrete class, so the result is wrapped as
		/// NetworkResponse rather than through an invoker.
		/// </summary>
		[Register ("syncSend", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/NetworkResponse;", "")]
		public virtual unsafe global::Anetwork.Channel.Aidl.NetworkResponse SyncSend (global::Anetwork.Channel.Aidl.ParcelableRequest p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("syncSend.(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/NetworkResponse;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.NetworkResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
