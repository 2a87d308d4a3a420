/*
 * Binds the Java interface com/ut/mini/core/sign/IUTRequestAuthentication, which declares no
 * members here. The Register attribute names the invoker class, so a Java object handed over as
 * this interface is wrapped in an invoker instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UT.Mini.Core.Sign {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ut.mini.core.sign']/interface[@name='IUTRequestAuthentication']"
	[Register ("com/ut/mini/core/sign/IUTRequestAuthentication", "", "Com.UT.Mini.Core.Sign.IUTRequestAuthenticationInvoker")]
	public partial interface IUTRequestAuthentication : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/ut/mini/core/sign/IUTRequestAuthentication", DoNotGenerateAcw=true)]
	internal partial class IUTRequestAuthenticationInvoker : global::Java.Lang.Object, IUTRequestAuthentication {
		/// <summary>
		/// Keyed to the interface's JNI name but with the invoker as its managed type, so
		/// ThresholdType reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/core/sign/IUTRequestAuthentication", typeof (IUTRequestAuthenticationInvoker));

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
		/// Public, unlike the abstract class wrappers, because the runtime builds an invoker from a
		/// handle when it meets a Java object typed as the interface; transfer says who owns that
		/// reference.
		/// </summary>
		public IUTRequestAuthenticationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
