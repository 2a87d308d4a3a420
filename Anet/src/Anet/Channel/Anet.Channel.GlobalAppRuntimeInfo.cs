/*
 * Gives .NET code access to process-wide runtime settings held by the Java class
 * anet/channel/GlobalAppRuntimeInfo. Every property and method is static and forwards to a static
 * Java method through the _members table. Nothing is stored on the managed side, so each read
 * calls into Java and returns the current Java value. Strings are passed as temporary Java strings
 * that are deleted in finally, objects as their handles kept alive with GC.KeepAlive, and booleans
 * directly. The public constructor can create a Java instance, but none of the members in this
 * class use one.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent;

namespace Anet.Channel
{
    [Register ("anet/channel/GlobalAppRuntimeInfo", DoNotGenerateAcw = true)]
    public class GlobalAppRuntimeInfo : Java.Lang.Object
    {
        /// <summary>
        /// JNI handle of the resolved Java class, taken from the _members table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Interop runtime this type's member table so base-class lookups resolve
        /// against this Java class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, tells the Java.Lang.Object base which Java class and managed type
        /// this wrapper stands for.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this wrapper takes it over or
        /// only borrows it.
        /// </summary>
        protected GlobalAppRuntimeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe GlobalAppRuntimeInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the runtime has already set Handle for an object that Java
            // constructed.
            if (Handle != IntPtr.Zero)
                return;

            // Creates the Java object for the actual managed type, binds it with SetHandle, then
            // completes construction; binding must come first.
            var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        public static unsafe CopyOnWriteArrayList BucketInfo
        {
            [Register ("getBucketInfo", "()Ljava/util/concurrent/CopyOnWriteArrayList;", "")]
            get
            {
                // Wraps whatever list getBucketInfo returns; a CopyOnWriteArrayList can be
                // iterated while other threads modify it.
                var result = _members.StaticMethods.InvokeObjectMethod ("getBucketInfo.()Ljava/util/concurrent/CopyOnWriteArrayList;", null);
                return Java.Lang.Object.GetObject<CopyOnWriteArrayList> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public static unsafe Android.Content.Context Context
        {
            [Register ("getContext", "()Landroid/content/Context;", "")]
            get
            {
                // Getter and setter map to separate static Java methods, getContext and
                // setContext.
                var result = _members.StaticMethods.InvokeObjectMethod ("getContext.()Landroid/content/Context;", null);
                return Java.Lang.Object.GetObject<Android.Content.Context> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setContext", "(Landroid/content/Context;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    // A null Context is passed as a null reference, and KeepAlive below keeps the
                    // wrapper's handle valid until setContext returns.
                    args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                    _members.StaticMethods.InvokeVoidMethod ("setContext.(Landroid/content/Context;)V", args);
                }
                finally
                {
                    GC.KeepAlive (value);
                }
            }
        }

        public static unsafe string CurrentProcess
        {
            [Register ("getCurrentProcess", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.StaticMethods.InvokeObjectMethod ("getCurrentProcess.()Ljava/lang/String;", null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setCurrentProcess", "(Ljava/lang/String;)V", "")]
            set
            {
                // The setter creates a temporary Java string and deletes it in finally; the getter
                // copies Java's string and releases its reference.
                IntPtr nativeValue = JNIEnv.NewString (value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeValue);
                    _members.StaticMethods.InvokeVoidMethod ("setCurrentProcess.(Ljava/lang/String;)V", args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        public static unsafe Anet.Channel.Entity.ENV Env
        {
            [Register ("getEnv", "()Lanet/channel/entity/ENV;", "")]
            get
            {
                // Process-wide ENV from a static Java method, separate from the per-instance
                // Config.Env.
                var result = _members.StaticMethods.InvokeObjectMethod ("getEnv.()Lanet/channel/entity/ENV;", null);
                return Java.Lang.Object.GetObject<Anet.Channel.Entity.ENV> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setEnv", "(Lanet/channel/entity/ENV;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    // Same null handling and KeepAlive as the Context setter.
                    args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
                    _members.StaticMethods.InvokeVoidMethod ("setEnv.(Lanet/channel/entity/ENV;)V", args);
                }
                finally
                {
                    GC.KeepAlive (value);
                }
            }
        }

        public static unsafe bool IsAppBackground
        {
            [Register ("isAppBackground", "()Z", "")]
            get { return _members.StaticMethods.InvokeBooleanMethod ("isAppBackground.()Z", null); }
        }

        public static unsafe bool IsTargetProcess
        {
            [Register ("isTargetProcess", "()Z", "")]
            get { return _members.StaticMethods.InvokeBooleanMethod ("isTargetProcess.()Z", null); }
        }

        public static unsafe string Ttid
        {
            [Register ("getTtid", "()Ljava/lang/String;", "")]
            get
            {
                // Ttid, UserId and Utdid all follow one pattern: the getter copies and releases
                // Java's string, and the setter's temporary string is deleted even if the Java
                // call throws.
                var result = _members.StaticMethods.InvokeObjectMethod ("getTtid.()Ljava/lang/String;", null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setTtid", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString (value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeValue);
                    _members.StaticMethods.InvokeVoidMethod ("setTtid.(Ljava/lang/String;)V", args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        public static unsafe string UserId
        {
            [Register ("getUserId", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.StaticMethods.InvokeObjectMethod ("getUserId.()Ljava/lang/String;", null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setUserId", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString (value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeValue);
                    _members.StaticMethods.InvokeVoidMethod ("setUserId.(Ljava/lang/String;)V", args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        public static unsafe string Utdid
        {
            [Register ("getUtdid", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.StaticMethods.InvokeObjectMethod ("getUtdid.()Ljava/lang/String;", null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setUtdid", "(Ljava/lang/String;)V", "")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString (value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeValue);
                    _members.StaticMethods.InvokeVoidMethod ("setUtdid.(Ljava/lang/String;)V", args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeValue);
                }
            }
        }

        [Register ("addBucketInfo", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public static unsafe void AddBucketInfo (string name, string bucketid)
        {
            // Both strings are created before the try, in the order the descriptor lists them:
            // name first, then bucketid.
            IntPtr nativeName = JNIEnv.NewString (name);
            IntPtr nativeBucketid = JNIEnv.NewString (bucketid);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue [2];
                args [0] = new JniArgumentValue (nativeName);
                args [1] = new JniArgumentValue (nativeBucketid);
                _members.StaticMethods.InvokeVoidMethod ("addBucketInfo.(Ljava/lang/String;Ljava/lang/String;)V", args);
            }
            finally
            {
                // Both temporary strings are deleted whether addBucketInfo returns or throws.
                JNIEnv.DeleteLocalRef (nativeName);
                JNIEnv.DeleteLocalRef (nativeBucketid);
            }
        }

        [Register ("setBackground", "(Z)V", "")]
        public static unsafe void SetBackground (bool background)
        {
            // A bool argument needs no JNI reference, so nothing has to be released and there is
            // no try/finally.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (background);
            _members.StaticMethods.InvokeVoidMethod ("setBackground.(Z)V", args);
        }

        [Register ("setTargetProcess", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetTargetProcess (string targetProcess)
        {
            // Temporary Java string for the process name, deleted in finally after
            // setTargetProcess returns or throws.
            IntPtr nativeTargetProcess = JNIEnv.NewString (targetProcess);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (nativeTargetProcess);
                _members.StaticMethods.InvokeVoidMethod ("setTargetProcess.(Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef (nativeTargetProcess);
            }
        }

        /// <summary>
        /// Member table for this Java class; each "name.signature" key used above must match its
        /// Java descriptor exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/GlobalAppRuntimeInfo", typeof (GlobalAppRuntimeInfo));
    }
}
