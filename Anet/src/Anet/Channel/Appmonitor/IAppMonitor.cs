/*
 * Gives managed code a type for the Java interface IAppMonitor, which declares no members here,
 * plus an invoker that wraps Java objects implementing it. The third argument of the interface's
 * Register attribute names IAppMonitorInvoker, so a Java instance that arrives without a more
 * specific managed type is wrapped in it. The invoker keeps no state of its own: its overrides all
 * read one static _members table keyed by the Java type name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Appmonitor {

	// Metadata.xml XPath interface reference: path="/api/package[@name='anet.channel.appmonitor']/interface[@name='IAppMonitor']"
	[Register ("anet/channel/appmonitor/IAppMonitor", "", "Anet.Channel.Appmonitor.IAppMonitorInvoker")]
	public partial interface IAppMonitor : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("anet/channel/appmonitor/IAppMonitor", DoNotGenerateAcw=true)]
	internal partial class IAppMonitorInvoker : global::Java.Lang.Object, IAppMonitor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/appmonitor/IAppMonitor", typeof (IAppMonitorInvoker));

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

		/// <summary>
		/// Adopts an existing Java reference instead of creating one; transfer tells the base class
		/// whether to take over and release that reference.
		/// </summary>
		public IAppMonitorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
