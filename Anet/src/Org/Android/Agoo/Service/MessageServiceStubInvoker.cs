/*
 * Binds a managed class to the Java class org/android/agoo/service/IMessageService$Stub, so that
 * calling Ping or Probe from C# runs the Java object's own ping or probe method through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Android.Agoo.Service
{
	[global::Android.Runtime.RegisterAttribute ("org/android/agoo/service/IMessageService$Stub", DoNotGenerateAcw=true)]
	internal class MessageServiceStubInvoker : MessageServiceStub
	{
		/// <summary>
		/// Wraps an existing Java object reference; transfer tells the runtime how to take
		/// ownership of handle.
		/// </summary>
		public MessageServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Caches the JNI lookups for the Java class, and is shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/android/agoo/service/IMessageService$Stub", typeof (MessageServiceStubInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType => _members.ManagedPeerType;

		[global::Android.Runtime.Register ("ping", "()Z", "GetPingHandler")]
		public override unsafe bool Ping ()
		{
			// Dispatches virtually on the Java object using signature "()Z", which means no
			// arguments and a boolean result.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("ping.()Z", this, null);
		}

		[global::Android.Runtime.Register ("probe", "()V", "GetProbeHandler")]
		public override unsafe void Probe ()
		{
			// Same dispatch with signature "()V", which takes no arguments and returns nothing.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("probe.()V", this, null);
		}

	}
}
