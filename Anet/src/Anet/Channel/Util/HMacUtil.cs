/*
 * Wraps the Java class anet/channel/util/HMacUtil so managed code can create instances and call
 * its static hmacSha1Hex method through JNI. A single static _members table holds the Java class
 * lookup, and the class_ref, JniPeerMembers and threshold properties, the constructor and
 * HmacSha1Hex all go through it. HmacSha1Hex copies two managed byte arrays into new Java arrays,
 * calls the Java method and converts the returned Java string back to a managed string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Util
{
    /// <summary>
    /// Java class wrapper for Android type Anet.Channel.Util.HMacUtil
    /// </summary>
    [global::Android.Runtime.Register ("anet/channel/util/HMacUtil", DoNotGenerateAcw=true)]
    public partial class HMacUtil : global::Java.Lang.Object {
        internal static IntPtr 
            class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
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

        protected HMacUtil (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Built once per type from the JNI class name; every member below resolves the Java class
        /// and its methods through this object.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("anet/channel/util/HMacUtil", typeof (HMacUtil));
        [Register (".ctor", "()V", "")]
        [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public unsafe HMacUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An instance that already has a handle keeps its existing Java object rather than
            // creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is allocated first and its local reference is handed to this
            // wrapper. FinishCreateInstance then runs the "()V" constructor, so the handle must be
            // set before that call.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [global::Android.Runtime.Register ("hmacSha1Hex", "([B[B)Ljava/lang/String;", "")]
        public static unsafe string HmacSha1Hex (byte[] p0, byte[] p1)
        {
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            global::System.IntPtr native_p1 = JNIEnv.NewArray (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // The key must match the Java method name and JNI signature exactly, or the method
                // lookup fails.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("hmacSha1Hex.([B[B)Ljava/lang/String;", __args);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                        // This runs in finally, so local references are released even when the
                        // Java call throws. Each array's Java-side contents are copied back into
                        // the managed array before its reference is deleted.
                        if (p0 != null) {
                            JNIEnv.CopyArray (native_p0, p0);
                            JNIEnv.DeleteLocalRef (native_p0);
                        }
                        if (p1 != null) {
                            JNIEnv.CopyArray (native_p1, p1);
                            JNIEnv.DeleteLocalRef (native_p1);
                        }
                // Keeps both managed arrays reachable until the copy-back above has finished.
                GC.KeepAlive (p0);
                GC.KeepAlive (p1);
            }
        }
    }
}
