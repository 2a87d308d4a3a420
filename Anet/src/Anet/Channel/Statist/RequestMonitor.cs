/*
 * Wraps the Java RequestMonitor class, a RequestStatistic subclass, as a managed peer whose only
 * added members are constructors. Its public constructor takes another RequestStatistic and passes
 * that object's Java handle to the Java constructor, so the new Java object is built from the
 * existing one on the Java side. All lookups go through one static _members table bound to the
 * RequestMonitor Java class name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Anet.Channel.Statist {
	[Register ("anet/channel/statist/RequestMonitor", DoNotGenerateAcw=true)]
	public class RequestMonitor : Anet.Channel.Statist.RequestStatistic {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected RequestMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lanet/channel/statist/RequestStatistic;)V", "")]
		public unsafe RequestMonitor (global::Anet.Channel.Statist.RequestStatistic p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object was already created for this peer, so no
			// new one is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot holds the single constructor argument, and a null p0 is passed to
				// Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The same descriptor is used in both the start and finish calls and has to match
				// the Java constructor taking a RequestStatistic.
				JniObjectReference local_ref = _members.InstanceMethods.StartCreateInstance ("(Lanet/channel/statist/RequestStatistic;)V", GetType (), __args);
				SetHandle (local_ref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lanet/channel/statist/RequestStatistic;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI calls return, since __args holds only its raw
				// handle and would not stop it being collected.
				global::System.GC.KeepAlive (p0);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/statist/RequestMonitor", typeof (RequestMonitor));
	}
}
