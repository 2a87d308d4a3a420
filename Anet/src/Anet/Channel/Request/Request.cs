/*
 * Binds the Java class Request as a managed peer with no methods exposed. A single static _members
 * table, keyed by the JNI type name, backs class_ref and the three overrides, so every wrapper
 * shares one class lookup and method calls resolve against Request's own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Request {

	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.request']/class[@name='Request']"
	[global::Android.Runtime.Register ("anet/channel/request/Request", DoNotGenerateAcw=true)]
	public class Request : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/request/Request", typeof (Request));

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
		/// Protected, so only subclasses and the runtime build wrappers; it attaches to an existing
		/// Java object, and TransferLocalRef makes the wrapper responsible for deleting the local
		/// reference it receives.
		/// </summary>
		protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
