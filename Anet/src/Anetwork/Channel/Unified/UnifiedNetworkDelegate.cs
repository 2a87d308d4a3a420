/*
 * Exposes a Java network-delegate class to .NET, so managed code can call its request methods and
 * Java can reach managed overrides of them. Each bound Java method has a public override and a
 * static native callback. The override packs its arguments into a JNI argument array and calls the
 * Java method virtually by name and signature. The callback turns raw JNI handles back into
 * managed objects and calls the override. All field and method lookups go through the shared
 * static `_members` table, and the invoker subclass gives the abstract type a concrete class for
 * wrapping existing Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Anetwork.Channel.Unified {
	// Metadata.xml XPath class reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']"
	[global::Android.Runtime.Register ("anetwork/channel/unified/UnifiedNetworkDelegate", DoNotGenerateAcw=true)]
	public abstract class UnifiedNetworkDelegate : global::Anetwork.Channel.Aidl.RemoteNetworkStub {
		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/field[@name='DEGRADABLE']"
		[Register ("DEGRADABLE")]
		public const int Degradable = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/field[@name='HTTP']"
		[Register ("HTTP")]
		public const int Http = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/field[@name='type']"
		// AttributeFieldNamesAreJniNames
		[Register ("type")]
		public int Type {
			get {
				// Reads the Java instance field `type` on every access, with nothing cached on the
				// managed side, so the value always matches the Java object. The `.I` suffix is
				// the JNI signature for `int`.
				return _members.InstanceFields.GetInt32Value ("type.I", this);
			}
			set {
				// Writes straight into the Java field, so Java code reading `type` sees the new
				// value at once.
				_members.InstanceFields.SetValue ("type.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				// Exposes the JNI class handle held by `_members` to other code in this assembly.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with `ThresholdType`, tells the binding runtime which Java class and
			// managed type these members belong to. Both come from this class's own `_members`.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. `transfer` says whether this wrapper takes ownership of
		/// the handle or only borrows it.
		/// </summary>
		protected UnifiedNetworkDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static, so every instance shares one lookup table for the Java class. The invoker
		/// declares its own table, which maps the same Java class to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/unified/UnifiedNetworkDelegate", typeof (UnifiedNetworkDelegate));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/constructor[@name='UnifiedNetworkDelegate' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UnifiedNetworkDelegate (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes `IntPtr.Zero`, so a non-zero handle here means a Java object is
			// already bound to this instance. Creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null `Context` becomes a null JNI reference rather than an exception.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing `GetType()` rather than this class lets a managed subclass get an
				// instance of its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The managed wrapper takes ownership of the new local reference before
				// construction finishes. The start, bind, finish order must stay, so the peer is
				// bound before the Java constructor completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps `p0` reachable until the JNI call returns. Otherwise the collector could
				// free the object whose raw handle sits in the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Stays null until the handler getter first runs, and then holds the delegate for reuse.
		/// </summary>
		static Delegate cb_asyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `AsyncSend`, so the runtime calls it when binding
		/// the Java method to managed code. The delegate is built once and reused on later calls.
		/// </summary>
		static Delegate GetAsyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_Handler ()
		{
			if (cb_asyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_ == null)
				cb_asyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AsyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_);
			return cb_asyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_;
		}

		/// <summary>
		/// Java-to-managed entry point for `asyncSend`. The receiver and both arguments are
		/// resolved without taking ownership of their handles, because Java still owns them.
		/// </summary>
		static IntPtr n_AsyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Anetwork.Channel.Unified.UnifiedNetworkDelegate __this = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Unified.UnifiedNetworkDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The arguments may resolve to null when Java passes null, which is why they are typed
			// as nullable.
			global::Anetwork.Channel.Aidl.ParcelableRequest? p0 = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.ParcelableRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Anetwork.Channel.Aidl.IParcelableNetworkListener? p1 = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.IParcelableNetworkListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass's override of `AsyncSend` runs here.
			global::Anetwork.Channel.Aidl.IParcelableFuture __ret = __this.AsyncSend (p0, p1);
			// The returned future goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/method[@name='asyncSend' and count(parameter)=2 and parameter[1][@type='anetwork.channel.aidl.ParcelableRequest'] and parameter[2][@type='anetwork.channel.aidl.ParcelableNetworkListener']]"
		[Register ("asyncSend", "(Lanetwork/channel/aidl/ParcelableRequest;Lanetwork/channel/aidl/ParcelableNetworkListener;)Lanetwork/channel/aidl/ParcelableFuture;", "GetAsyncSend_Lanetwork_channel_aidl_ParcelableRequest_Lanetwork_channel_aidl_ParcelableNetworkListener_Handler")]
		public override unsafe global::Anetwork.Channel.Aidl.IParcelableFuture AsyncSend (global::Anetwork.Channel.Aidl.ParcelableRequest p0, global::Anetwork.Channel.Aidl.IParcelableNetworkListener p1)
		{
			try {
				// Two slots, one per Java parameter in signature order: request first, then
				// listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The key is `name.signature`, and a virtual call means any Java subclass override
				// of `asyncSend` runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("asyncSend.(Lanetwork/channel/aidl/ParcelableRequest;Lanetwork/channel/aidl/ParcelableNetworkListener;)Lanetwork/channel/aidl/ParcelableFuture;", this, __args);
				// `TransferLocalRef` hands the returned local reference to the new wrapper, so it
				// is not leaked or released twice.
				return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.IParcelableFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
				// Both arguments are kept alive until the call returns, for the same reason as in
				// the constructor.
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached callback for `getConnection`, built the same way as the `asyncSend` one.
		/// </summary>
		static Delegate cb_getConnection_Lanetwork_channel_aidl_ParcelableRequest_;
#pragma warning disable 0169
		static Delegate GetGetConnection_Lanetwork_channel_aidl_ParcelableRequest_Handler ()
		{
			if (cb_getConnection_Lanetwork_channel_aidl_ParcelableRequest_ == null)
				cb_getConnection_Lanetwork_channel_aidl_ParcelableRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetConnection_Lanetwork_channel_aidl_ParcelableRequest_);
			return cb_getConnection_Lanetwork_channel_aidl_ParcelableRequest_;
		}

		/// <summary>
		/// Java-to-managed entry point for `getConnection`. It resolves the receiver and request,
		/// then returns the managed `IConnection` to Java as a local reference.
		/// </summary>
		static IntPtr n_GetConnection_Lanetwork_channel_aidl_ParcelableRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anetwork.Channel.Unified.UnifiedNetworkDelegate __this = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Unified.UnifiedNetworkDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Anetwork.Channel.Aidl.ParcelableRequest? p0 = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.ParcelableRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Anetwork.Channel.Aidl.IConnection __ret = __this.GetConnection (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/method[@name='getConnection' and count(parameter)=1 and parameter[1][@type='anetwork.channel.aidl.ParcelableRequest']]"
		[Register ("getConnection", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/Connection;", "GetGetConnection_Lanetwork_channel_aidl_ParcelableRequest_Handler")]
		public override unsafe global::Anetwork.Channel.Aidl.IConnection GetConnection (global::Anetwork.Channel.Aidl.ParcelableRequest p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java signature returns `anetwork/channel/aidl/Connection`, which is wrapped
				// here as the managed interface `IConnection`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getConnection.(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/Connection;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.IConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback for `syncSend`, filled on first request by the getter below.
		/// </summary>
		static Delegate cb_syncSend_Lanetwork_channel_aidl_ParcelableRequest_;
#pragma warning disable 0169
		static Delegate GetSyncSend_Lanetwork_channel_aidl_ParcelableRequest_Handler ()
		{
			if (cb_syncSend_Lanetwork_channel_aidl_ParcelableRequest_ == null)
				cb_syncSend_Lanetwork_channel_aidl_ParcelableRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SyncSend_Lanetwork_channel_aidl_ParcelableRequest_);
			return cb_syncSend_Lanetwork_channel_aidl_ParcelableRequest_;
		}

		/// <summary>
		/// Java-to-managed entry point for `syncSend`. A managed override's `NetworkResponse` goes
		/// back to Java as a local reference.
		/// </summary>
		static IntPtr n_SyncSend_Lanetwork_channel_aidl_ParcelableRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anetwork.Channel.Unified.UnifiedNetworkDelegate __this = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Unified.UnifiedNetworkDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Anetwork.Channel.Aidl.ParcelableRequest? p0 = global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.ParcelableRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Anetwork.Channel.Aidl.NetworkResponse __ret = __this.SyncSend (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.unified']/class[@name='UnifiedNetworkDelegate']/method[@name='syncSend' and count(parameter)=1 and parameter[1][@type='anetwork.channel.aidl.ParcelableRequest']]"
		[Register ("syncSend", "(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/NetworkResponse;", "GetSyncSend_Lanetwork_channel_aidl_ParcelableRequest_Handler")]
		public override unsafe global::Anetwork.Channel.Aidl.NetworkResponse SyncSend (global::Anetwork.Channel.Aidl.ParcelableRequest p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call blocks the current thread for as long as the Java method runs, and its
				// result is wrapped as a `NetworkResponse`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("syncSend.(Lanetwork/channel/aidl/ParcelableRequest;)Lanetwork/channel/aidl/NetworkResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Aidl.NetworkResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}

	[global::Android.Runtime.Register ("anetwork/channel/unified/UnifiedNetworkDelegate", DoNotGenerateAcw=true)]
	internal class UnifiedNetworkDelegateInvoker : UnifiedNetworkDelegate {

		/// <summary>
		/// Only wraps an existing handle. It never creates a Java object.
		/// </summary>
		public UnifiedNetworkDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Uses the same Java class name as the base but maps it to the invoker type, so
		/// `ThresholdType` reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/unified/UnifiedNetworkDelegate", typeof (UnifiedNetworkDelegateInvoker));

	}
}
