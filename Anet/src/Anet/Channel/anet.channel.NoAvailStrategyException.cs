/*
 * A .NET binding for the Java exception class anet.channel.NoAvailStrategyException, so Java code
 * can throw it and managed code can create it. Its JNI member cache, _members, supplies the class
 * handle and the threshold properties. The string constructor builds the Java object through JNI.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Anet.Channel
{
	[Register ("anet/channel/NoAvailStrategyException", DoNotGenerateAcw = true)]
	public class NoAvailStrategyException : global::Java.Lang.RuntimeException
	{
		/// <summary>
		/// The JNI class and member lookup for the Java class named here, shared by every instance
		/// and by all the handle and threshold properties below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("anet/channel/NoAvailStrategyException", typeof (NoAvailStrategyException));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with ownership of its handle given by transfer.
		/// </summary>
		protected NoAvailStrategyException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NoAvailStrategyException (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating a second one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a JNI local reference, which the finally block deletes whether
			// construction succeeds or throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue[]{ new global::Java.Interop.JniArgumentValue(native_p0) };
				// Passing this.GetType() lets a managed subclass get its matching Java object, and
				// TransferLocalRef hands the returned local reference to this instance.
				SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments, so it must follow
				// StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
