/*
 * Mirrors the Java class RequestStatistic, which extends StatObject, by deriving from the managed
 * StatObject binding. It overrides JniPeerMembers, ThresholdClass and ThresholdType with its own
 * _members table, so lookups on a RequestStatistic resolve against its own Java class rather than
 * the base class's.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Statist {

	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.statist']/class[@name='RequestStatistic']"
	[global::Android.Runtime.Register ("anet/channel/statist/RequestStatistic", DoNotGenerateAcw=true)]
	public class RequestStatistic : global::Anet.Channel.Statist.StatObject {
		/// <summary>
		/// One table per class; sharing the base's table would make member lookups use StatObject's
		/// Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/statist/RequestStatistic", typeof (RequestStatistic));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		/// <summary>
		/// Chains to the StatObject constructor, which attaches the existing Java reference; no new
		/// Java object is created, and transfer sets who releases the reference.
		/// </summary>
		protected RequestStatistic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
