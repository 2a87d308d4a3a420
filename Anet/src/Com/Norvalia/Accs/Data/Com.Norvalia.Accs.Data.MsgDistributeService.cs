/*
 * Binds a Java Android service so managed code can create it and override its bind callback. When
 * Java calls onBind, the registered handler routes the call to n_OnBind, which wraps the raw
 * references and invokes the managed OnBind. Unless a subclass overrides OnBind, that method calls
 * the Java implementation through _members and returns the resulting binder.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Norvalia.Accs.Data {
[global::Android.Runtime.Register ("com/norvalia/accs/data/MsgDistributeService", DoNotGenerateAcw=true)]
public class MsgDistributeService : global::Android.App.Service {
	/// <summary>
	/// Cached marshaling delegate for the onBind callback. Holding it in a static field means it is
	/// created once and is not collected while Java can still call it.
	/// </summary>
	static Delegate cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
	/// <summary>
	/// This method is named in the Register attribute on OnBind, so the runtime calls it to obtain
	/// the native callback for that method.
	/// </summary>
	static Delegate GetOnBind_Landroid_content_Intent_Handler ()
	{
		if (cb_onBind_Landroid_content_Intent_ == null)
			cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnBind_Landroid_content_Intent_);
		return cb_onBind_Landroid_content_Intent_;
	}

	static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// DoNotTransfer is used because the incoming references belong to the JNI call frame and
		// are not owned by these wrappers.
		MsgDistributeService __this = global::Java.Lang.Object.GetObject<MsgDistributeService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
		// The managed result is turned into a new local reference for Java, and a null binder
		// becomes a null reference.
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnBind (p0));
		return __ret;
	}
#pragma warning restore 0169

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/data/MsgDistributeService", typeof (MsgDistributeService));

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

	protected MsgDistributeService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[Register (".ctor", "()V", "")]
	public unsafe MsgDistributeService ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;
		const string __id = "()V";
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// A managed subclass that overrides OnBind and calls base reaches the Java implementation this
	/// way, instead of looping back into its own override.
	/// </summary>
	[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
	public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? p0)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the intent peer alive until the Java call has returned.
			global::System.GC.KeepAlive (p0);
		}
	}

}
}
