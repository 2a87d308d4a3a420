/*
 * Represents the Java abstract class com/ut/mini/plugin/UTPluginMsgDispatchDelegate in managed
 * code. It adds no methods, so it only carries the type identity needed to hold or pass such
 * objects and to derive from the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UT.Mini.Plugin {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.ut.mini.plugin']/class[@name='UTPluginMsgDispatchDelegate']"
	[global::Android.Runtime.Register ("com/ut/mini/plugin/UTPluginMsgDispatchDelegate", DoNotGenerateAcw=true)]
	public abstract class UTPluginMsgDispatchDelegate : global::Java.Lang.Object {
		/// <summary>
		/// Resolved from the JNI class name when the type is initialized, then reused by every
		/// member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/plugin/UTPluginMsgDispatchDelegate", typeof (UTPluginMsgDispatchDelegate));

		/// <summary>
		/// Handle of the Java class itself, not of an instance; it belongs to the shared members
		/// and is not released here.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The same handle as class_ref, given to the runtime as this binding's boundary type.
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

		protected UTPluginMsgDispatchDelegate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
