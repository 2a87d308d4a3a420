/*
 * Gives managed code a peer type for the Java class com/tencent/wxop/stat/StatAccount. It has no
 * bound members beyond what is needed to look up the class and wrap its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Wxop.Stat {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.wxop.stat']/class[@name='StatAccount']"
	[global::Android.Runtime.Register ("com/tencent/wxop/stat/StatAccount", DoNotGenerateAcw=true)]
	public class StatAccount : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class lookup for this type; class_ref, JniPeerMembers and both threshold
		/// values read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/tencent/wxop/stat/StatAccount", typeof (StatAccount));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark StatAccount as the bound type, so the runtime can
		/// tell it apart from a managed subclass.
		/// </summary>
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
		/// The runtime calls this to wrap a Java instance it already has; transfer says whether the
		/// reference passes to the wrapper.
		/// </summary>
		protected StatAccount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
