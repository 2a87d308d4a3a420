/*
 * Exposes the Java class registered as anet/channel/util/SerializeHelper to managed code, with a
 * static lookup of a Java File from a string, two overloads that pass an ISerializable and a File
 * to the Java "persist" method, and two overloads that pass a File to the Java "restore" method
 * and return the result as a plain Java.Lang.Object. Every call goes through the shared _members
 * table, which finds each Java method by its "name.signature" string. Each method packs its
 * arguments into a stack buffer, makes one JNI call, wraps the returned reference and releases or
 * keeps alive its inputs in a finally block, so this cleanup runs even when the Java side throws.
 */
using System;

using Java.IO;
using Anet.Channel.Statist;
using Java.Util.Concurrent;
using Java.Lang.Reflect;

namespace Anet.Channel.Util
{
    [global::Android.Runtime.Register("anet/channel/util/SerializeHelper", DoNotGenerateAcw = true)]
    public class SerializeHelper : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds this wrapper to the Java class by its JNI name. Each constructor, static call and
        /// override below resolves methods through this one shared instance, so the name here must
        /// match the Java class exactly.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("anet/channel/util/SerializeHelper", typeof(SerializeHelper));

        /// <summary>
        /// Raw JNI handle of the bound Java class, for internal code that needs the class reference
        /// itself rather than an instance.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// These overrides report this class's Java class handle and managed type to the runtime,
        /// so it can tell a direct instance of this binding apart from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes ownership of the given reference.
        /// </summary>
        protected SerializeHelper(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe SerializeHelper() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the runtime is building this object on behalf of a
            // Java-side construction, so creating a second Java instance here would orphan one of
            // them.
            if (base.Handle != System.IntPtr.Zero)
            {
                return;
            }
            // Passing the actual managed type lets a managed subclass get its own Java peer type
            // instead of this class's type.
            global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
            // The handle must be set before FinishCreateInstance runs the Java constructor, so
            // calls back from Java during construction resolve to this wrapper; TransferLocalRef
            // hands the local reference to the wrapper.
            base.SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", (global::Java.Interop.IJavaPeerable)this, null);
        }

        [global::Android.Runtime.Register("getCacheFiles", "(Ljava/lang/String;)Ljava/io/File;", "")]
        public static unsafe Java.IO.File GetCacheFiles(string p0)
        {
            // The managed string is copied into a new Java string whose local reference is
            // released in the finally block; the returned File reference is taken over by the
            // wrapper through TransferLocalRef.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getCacheFiles.(Ljava/lang/String;)Ljava/io/File;", __args);
                return global::Java.Lang.Object.GetObject<global::Java.IO.File>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [global::Android.Runtime.Register("persist", "(Ljava/io/Serializable;Ljava/io/File;)V", "")]
        public static unsafe void Persist(global::Java.IO.ISerializable p0, global::Java.IO.File p1)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null argument is sent as a zero handle, which Java receives as null; the cast
                // to Java.Lang.Object is needed because the interface type does not expose Handle.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                _members.StaticMethods.InvokeVoidMethod("persist.(Ljava/io/Serializable;Ljava/io/File;)V", __args);
            }
            finally
            {
                // Keeps the wrappers reachable until the JNI call returns, so their Java
                // references cannot be released while Java is still using them.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        [global::Android.Runtime.Register("persist", "(Ljava/io/Serializable;Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)V", "")]
        public static unsafe void Persist(global::Java.IO.ISerializable p0, global::Java.IO.File p1, global::Anet.Channel.Statist.StrategyStatObject p2)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // StrategyStatObject exposes Handle directly, so no cast is needed here.
                __args[2] = new global::Java.Interop.JniArgumentValue((p2 == null) ? IntPtr.Zero : p2.Handle);
                _members.StaticMethods.InvokeVoidMethod("persist.(Ljava/io/Serializable;Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)V", __args);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// The Java method is generic in T, but the binding returns a plain Java.Lang.Object;
        /// callers must convert it to the expected type themselves.
        /// </summary>
        [global::Android.Runtime.Register("restore", "(Ljava/io/File;)Ljava/lang/Object;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[]
		{
			"T"
		})]
        public static unsafe global::Java.Lang.Object Restore(global::Java.IO.File p0)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("restore.(Ljava/io/File;)Ljava/lang/Object;", __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        [global::Android.Runtime.Register("restore", "(Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)Ljava/lang/Object;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
        public static unsafe global::Java.Lang.Object Restore(global::Java.IO.File p0, global::Anet.Channel.Statist.StrategyStatObject p1)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((p1 == null) ? IntPtr.Zero : p1.Handle);
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("restore.(Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)Ljava/lang/Object;", __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }
    }
}
