/*
 * Wraps the Java enum ENV as a sealed class deriving from Java.Lang.Enum. No constants are bound,
 * only what lets values cross between Java and .NET. class_ref and the override properties all
 * read the same static _members table, so the JNI class is resolved once per type rather than once
 * per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Entity {

	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.entity']/class[@name='ENV']"
	[global::Android.Runtime.Register ("anet/channel/entity/ENV", DoNotGenerateAcw=true)]
	public sealed class ENV : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/entity/ENV", typeof (ENV));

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
		/// Internal because enum values only arrive from Java; the runtime calls this to wrap an
		/// existing reference rather than create one.
		/// </summary>
		internal ENV (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
