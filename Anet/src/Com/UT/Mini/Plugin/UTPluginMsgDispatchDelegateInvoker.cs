/*
 * Wraps a Java object of the abstract class com/ut/mini/plugin/UTPluginMsgDispatchDelegate in a
 * managed peer, so inherited members can reach its Java methods through JNI.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.UT.Mini.Plugin
{
    [global::Android.Runtime.Register ("com/ut/mini/plugin/UTPluginMsgDispatchDelegate", DoNotGenerateAcw=true)]
    internal class UTPluginMsgDispatchDelegateInvoker : global::Com.UT.Mini.Plugin.UTPluginMsgDispatchDelegate {
    /// <summary>
    /// Adopts an existing JNI reference, and transfer decides whether the peer copies or takes over
    /// that reference.
    /// </summary>
    public UTPluginMsgDispatchDelegateInvoker (System.IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Static, so every instance shares one member lookup bound to this Java class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/plugin/UTPluginMsgDispatchDelegate", typeof (UTPluginMsgDispatchDelegateInvoker));

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            // Reports the invoker's own type, letting inherited binding code treat calls as made
            // on this exact type.
            get { return _members.ManagedPeerType; }
        }
    }
}
