/*
 * Exposes the Java class registered as anet/channel/util/Utils: a static Context field that can be
 * read and written directly, read-only static properties backed by Java getter methods, and static
 * methods that take a Context, an int, a Throwable or reflection-style arguments and return
 * strings or objects. Field access goes through _members.StaticFields and method calls through
 * _members.StaticMethods, each keyed by a "name.signature" string. References to arguments are
 * kept alive with GC.KeepAlive or released in finally blocks, and Java arrays built for the
 * reflection call are copied back into the managed arrays before being freed.
 */
using System;
using Android.Runtime;
using Android.Provider;
using Android.Content;
using Java.Lang;
using Java.Util.Concurrent;

namespace Anet.Channel.Util
{
    [global::Android.Runtime.Register("anet/channel/util/Utils", DoNotGenerateAcw = true)]
    public class Utils : global::Java.Lang.Object
    {
        /// <summary>
        /// Binding to the Java class by its JNI name, shared by the static field, the static
        /// methods and the instance overrides below.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("anet/channel/util/Utils", typeof(Utils));

        /// <summary>
        /// Reads and writes the Java static field named context directly, with no Java getter or
        /// setter in between.
        /// </summary>
        [global::Android.Runtime.Register("context")]
        public static global::Android.Content.Context Context
        {
            // GetObjectValue returns a local reference to the field's current object, which the
            // wrapper takes over through TransferLocalRef.
            get { return global::Java.Lang.Object.GetObject<global::Android.Content.Context>(_members.StaticFields.GetObjectValue("context.Landroid/content/Context;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef); }
            set
            {
                // A local reference is made for the value so it can be stored; the Java field then
                // holds the object itself, so the local reference is deleted right after.
                IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
                // The local reference is deleted in the finally block even if storing the field
                // throws.
                try { _members.StaticFields.SetValue("context.Landroid/content/Context;", new global::Java.Interop.JniObjectReference(local_value)); }
                finally { global::Android.Runtime.JNIEnv.DeleteLocalRef(local_value); }
            }
        }

        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
        /// owns the reference.
        /// </summary>
        protected Utils(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/constructor[@name='Utils' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe Utils() : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so a second one must not
			// be created.
			if (base.Handle != global::System.IntPtr.Zero)
			{
				return;
			}
			// The actual managed type is passed so a subclass can be created as its own Java type;
			// the handle is then set before FinishCreateInstance runs the Java constructor.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
			base.SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", (global::Java.Interop.IJavaPeerable)this, null);
		}
                      

        public static unsafe global::Android.Content.Context AppContext
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getAppContext' and count(parameter)=0]"
            [global::Android.Runtime.Register("getAppContext", "()Landroid/content/Context;", "")]
            get {
                // Calls the Java method getAppContext on each read, which is separate from the
                // context field above; nothing here shows whether both return the same object.
                return global::Java.Lang.Object.GetObject<global::Android.Content.Context>(_members.StaticMethods.InvokeObjectMethod("getAppContext.()Landroid/content/Context;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        public static unsafe float NetworkTimeFactor
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getNetworkTimeFactor' and count(parameter)=0]"
            [global::Android.Runtime.Register("getNetworkTimeFactor", "()F", "")]
            get {
                // Takes no arguments, so null is passed instead of an argument buffer; the float
                // comes back as a value.
                return _members.StaticMethods.InvokeSingleMethod("getNetworkTimeFactor.()F", null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getDeviceId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetDeviceId(global::Android.Content.Context p0)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null Context is passed as a zero handle, which Java receives as null; the cast
                // exposes Handle on the interface type.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("getDeviceId.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Context wrapper alive until the Java call has returned.
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getMainProcessName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [global::Android.Runtime.Register("getMainProcessName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
        public static unsafe string GetMainProcessName(global::Android.Content.Context p0)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Same pattern as GetDeviceId, but it calls the Java method getMainProcessName.
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("getMainProcessName.(Landroid/content/Context;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getProcessName' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("getProcessName", "(Landroid/content/Context;I)Ljava/lang/String;", "")]
        public static unsafe string GetProcessName(global::Android.Content.Context p0, int p1)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The int is passed by value and needs no reference or cleanup; only p0 is kept
                // alive.
                __args[1] = new global::Java.Interop.JniArgumentValue(p1);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("getProcessName.(Landroid/content/Context;I)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='getStackMsg' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register("getStackMsg", "(Ljava/lang/Throwable;)Ljava/lang/String;", "")]
        public static unsafe string GetStackMsg(global::Java.Lang.Throwable p0)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A Throwable wrapper exposes Handle directly, so no cast is needed; a null value
                // is passed as a zero handle.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod("getStackMsg.(Ljava/lang/Throwable;)Ljava/lang/String;", __args);
                return global::Android.Runtime.JNIEnv.GetString(__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='Utils']/method[@name='invokeStaticMethodThrowException' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class[]'] and parameter[4][@type='java.lang.Object...']]"
        [global::Android.Runtime.Register("invokeStaticMethodThrowException", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", "")]
        public static unsafe global::Java.Lang.Object InvokeStaticMethodThrowException(string p0, string p1, global::Java.Lang.Class[] p2, params global::Java.Lang.Object[] p3)
        {
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString(p1);
            // A null Class array is passed to Java as null, and otherwise a Java array holding the
            // same elements is built.
            IntPtr native_p2 = (p2 != null) ? global::Android.Runtime.JNIEnv.NewArray(p2) : IntPtr.Zero;
            // Because p3 is a params array, a call with no extra arguments passes an empty array,
            // so Java receives a zero-length array rather than null; for example, calling with
            // only p0, p1 and null gives native_p2 zero and native_p3 an empty Java Object[].
            IntPtr native_p3 = (p3 != null) ? global::Android.Runtime.JNIEnv.NewArray(p3) : IntPtr.Zero;
            try
            {
                // All four arguments are references, so each slot holds a handle, and a zero
                // handle stands for Java null.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[4];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_p0);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_p1);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_p2);
                __args[3] = new global::Java.Interop.JniArgumentValue(native_p3);
                // The result is wrapped as a plain Java.Lang.Object, and any exception thrown in
                // Java passes through to the caller after the finally block runs.
                global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("invokeStaticMethodThrowException.(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;", __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p1);
                // Copy-back and release happen only for arrays that were created; a null p2 has
                // nothing to free.
                if (p2 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p2, p2);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p2);
                }
                // Elements the Java side replaced in its Object[] are copied back into p3 before
                // the Java array is released.
                if (p3 != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p3, p3);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p3);
                }
                // Keeps both managed arrays and their element wrappers reachable until the
                // copy-back above is done.
                GC.KeepAlive(p2);
                GC.KeepAlive(p3);
            }
        }

    }
}
