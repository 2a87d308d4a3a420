/*
 * Exposes the Java class anet/channel/appmonitor/AppMonitor to .NET so managed code can read and
 * replace the process-wide IAppMonitor through getInstance/setInstance and can call setApmMonitor.
 * Every call goes through one static JniPeerMembers table built from the Java class name. Methods
 * are looked up by strings of the form "name.(JNI signature)", so those strings must match the
 * Java class exactly or the lookup fails at run time. Both setters pass the Java handle of their
 * argument, or a zero handle for null. They also keep the managed wrapper reachable until the Java
 * call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Appmonitor
{
    // Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.appmonitor']/class[@name='AppMonitor']"
    [global::Android.Runtime.Register("anet/channel/appmonitor/AppMonitor", DoNotGenerateAcw = true)]
    public class AppMonitor : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for the Java class. class_ref, the Threshold overrides and both
        /// static calls resolve through it, so the class name here is the one place that ties this
        /// wrapper to its Java type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("anet/channel/appmonitor/AppMonitor", typeof(AppMonitor));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer tells whether
        /// this wrapper takes over the JNI reference it is given.
        /// </summary>
        protected AppMonitor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe AppMonitor() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer was already attached, for example by a derived
            // type's construction path, so creating another one here would leave two Java objects
            // for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // The steps must run in this order: start the Java instance, hand its local reference
            // to this wrapper with TransferLocalRef so the wrapper owns and later frees it, then
            // finish creation with the same no-argument signature "()V".
            var __o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public static unsafe IAppMonitor Instance
        {
            [Register("getInstance", "()Lanet/channel/appmonitor/IAppMonitor;", "")]
            get
            {
                // Static call with no arguments; a null result from Java becomes a null
                // IAppMonitor, and otherwise the returned local reference is owned by the wrapper
                // that GetObject hands back.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lanet/channel/appmonitor/IAppMonitor;", null);
                return global::Java.Lang.Object.GetObject<IAppMonitor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setInstance", "(Lanet/channel/appmonitor/IAppMonitor;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The cast means value must be backed by a Java.Lang.Object peer, since only
                    // such objects carry a JNI handle; an implementation without one fails the
                    // cast before Java is called.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod("setInstance.(Lanet/channel/appmonitor/IAppMonitor;)V", __args);
                }
                finally
                {
                    // Keeps the managed wrapper alive until setInstance returns, so its handle
                    // cannot be finalized and released while Java is still reading the argument.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Marshals its argument exactly like the Instance setter, a handle or zero for null, but
        /// calls the separate Java method setApmMonitor instead of setInstance.
        /// </summary>
        [Register("setApmMonitor", "(Lanet/channel/appmonitor/IAppMonitor;)V", "")]
        public static unsafe void SetApmMonitor(IAppMonitor p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.StaticMethods.InvokeVoidMethod("setApmMonitor.(Lanet/channel/appmonitor/IAppMonitor;)V", __args);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }
    }
}
