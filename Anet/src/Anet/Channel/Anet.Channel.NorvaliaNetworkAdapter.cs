/*
 * Exposes a Java class to .NET through JNI, offering a static AtomicBoolean field, a no-argument
 * constructor and a static init method that takes an Android Context and a string-keyed map. Every
 * member goes through the shared _members table, which finds the Java class by its JNI name and
 * looks up fields and methods by name and signature strings. Local JNI references made for
 * arguments are released in finally blocks.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;
using Java.Util.Concurrent.Atomic;

namespace Anet.Channel
{
    [Register ("anet/channel/NorvaliaNetworkAdapter", DoNotGenerateAcw=true)]
    public class NorvaliaNetworkAdapter : global::Java.Lang.Object, global::Java.IO.ISerializable {
        [Register ("isInited")]
        public static global::Java.Util.Concurrent.Atomic.AtomicBoolean IsInited {
            get {
                // The field read yields a local reference, and TransferLocalRef hands its
                // ownership to the returned wrapper.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (_members.StaticFields.GetObjectValue ("isInited.Ljava/util/concurrent/atomic/AtomicBoolean;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set  {
                // The value becomes a local reference only for the store, and the finally block
                // deletes it even when SetValue throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.StaticFields.SetValue ("isInited.Ljava/util/concurrent/atomic/AtomicBoolean;", new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle, and transfer says whether this wrapper takes
        /// ownership of that reference.
        /// </summary>
        protected NorvaliaNetworkAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The class name here must match the Register attribute, or the JNI class lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/NorvaliaNetworkAdapter", typeof (NorvaliaNetworkAdapter));

        [Register (".ctor", "()V", "")]
        public unsafe NorvaliaNetworkAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set means the Java object exists, so creating a second one is
            // skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // StartCreateInstance runs the "()V" Java constructor, SetHandle takes its local
            // reference, and FinishCreateInstance then finishes the call, so the three steps must
            // stay in this order.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        [Register ("init", "(Landroid/content/Context;Ljava/util/HashMap;)V", "")]
        public static unsafe void Init (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
        {
            const string __id = "init.(Landroid/content/Context;Ljava/util/HashMap;)V";
            // The managed dictionary is copied into a Java map as a local reference matching the
            // HashMap parameter in the signature.
            IntPtr native_p1 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null context is passed to Java as a null reference.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                __args [1] = new JniArgumentValue (native_p1);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
                // KeepAlive keeps p0 and p1 reachable until the JNI call has returned, so their
                // handles stay valid during it.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }

    }
}
