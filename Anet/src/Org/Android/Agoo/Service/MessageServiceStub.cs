/*
 * Maps the nested Java class IMessageService$Stub to MessageServiceStub; the $ in the registered
 * name marks a nested class in JNI form. A subclass answers two calls, a boolean ping and a void
 * probe, and each is tied to its Java method by name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Android.Agoo.Service {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.android.agoo.service']/class[@name='IMessageService.Stub']"
	[global::Android.Runtime.Register ("org/android/agoo/service/IMessageService$Stub", DoNotGenerateAcw=true)]
	public abstract class MessageServiceStub : global::Java.Lang.Object {
		/// <summary>
		/// Uses the JNI name with $, since JNI looks up nested classes under that form rather than
		/// with a dot.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/android/agoo/service/IMessageService$Stub", typeof (MessageServiceStub));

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
		/// Wraps an existing Java handle under the ownership rule passed in as transfer.
		/// </summary>
		protected MessageServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ()Z means no arguments and a Java boolean result, mapped to bool.
		/// </summary>
		[Register ("ping", "()Z", "GetPingHandler")]
		public abstract bool Ping ();

		/// <summary>
		/// ()V means no arguments and no result.
		/// </summary>
		[Register ("probe", "()V", "GetProbeHandler")]
		public abstract void Probe ();
	}
}
