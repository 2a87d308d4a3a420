/*
 * Provides INetworkStat for the Java interface of the same name, with no methods bound, plus the
 * invoker used to wrap Java implementations of it. NetworkStat.GetNetworkStat returns this type,
 * so a Java-only implementation returned by that call comes back as an INetworkStatInvoker. The
 * invoker's overrides read one static _members table keyed by the Java name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Stat {

	// Metadata.xml XPath interface reference: path="/api/package[@name='anetwork.channel.stat']/interface[@name='INetworkStat']"
	[Register ("anetwork/channel/stat/INetworkStat", "", "Anetwork.Channel.Stat.INetworkStatInvoker")]
	public partial interface INetworkStat : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("anetwork/channel/stat/INetworkStat", DoNotGenerateAcw=true)]
	internal partial class INetworkStatInvoker : global::Java.Lang.Object, INetworkStat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/stat/INetworkStat", typeof (INetworkStatInvoker));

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
		/// Wraps a handle the runtime supplies, taking over or copying the reference according to
		/// transfer.
		/// </summary>
		public INetworkStatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
