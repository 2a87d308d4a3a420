/*
 * Binds the abstract Java class anet/channel/statist/StatObject, the base of SessionStatistic,
 * which implements Java serialization. The parameterless constructor creates a new Java instance,
 * and the protected one wraps an existing instance. BeforeCommit calls the Java method, and the
 * static handler pair routes Java calls of beforeCommit to managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Statist
{
    [global::Android.Runtime.Register ("anet/channel/statist/StatObject", DoNotGenerateAcw=true)]
    public abstract class StatObject : global::Java.Lang.Object, global::Java.IO.ISerializable
    {

        internal static IntPtr class_ref {
            get {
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
        protected override global::System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected StatObject (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members =  new XAPeerMembers ("anet/channel/statist/StatObject", typeof (StatObject));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StatObject () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already attached, so no second Java object
			// is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference __r;
			// GetType() passes the runtime type, so a managed subclass gets a Java object that
			// matches it and not a plain StatObject.
			__r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle is attached between the start and finish calls, so the managed peer is
			// bound to the Java object before construction completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_beforeCommit;
		[global::Android.Runtime.Register("beforeCommit", "()Z", "GetBeforeCommitHandler")]
		public virtual unsafe bool BeforeCommit ()
		{
			const string __id = "beforeCommit.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetBeforeCommitHandler ()
		{
			// The delegate is built once and cached in cb_beforeCommit for later requests.
			if (cb_beforeCommit == null)
				cb_beforeCommit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_BeforeCommit);
			return cb_beforeCommit;
		}

		static bool n_BeforeCommit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference with Java; the virtual call lets a
			// managed override of BeforeCommit answer Java.
			return global::Java.Lang.Object.GetObject<global::Anet.Channel.Statist.StatObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BeforeCommit ();
		}
	}
}
