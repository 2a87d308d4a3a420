/*
 * A .NET binding for the Java class anet.channel.SessionInfo that exposes its host, isAccs and
 * isKeepAlive fields as properties. Each get or set goes straight to the Java field through JNI,
 * so nothing is cached on the managed side. The only constructor wraps an existing Java handle, so
 * instances come from Java objects rather than from managed creation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Anet.Channel
{
	[Register ("anet/channel/SessionInfo", DoNotGenerateAcw = true)]
	public class SessionInfo : global::Java.Lang.Object
	{
		[Register("host")]
		public string Host {
			// Reads the field as a local reference, and TransferLocalRef lets GetString turn it
			// into a .NET string and release that reference.
			get { return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("host.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The new Java string is stored in the field and its local reference is then
				// deleted. The object stays alive because the Java field refers to it.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("host.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register("isAccs")]
		public bool IsAccs {
			// The key is the field name, then a dot and the JNI type code, where Z stands for
			// boolean.
			get { return _members.InstanceFields.GetBooleanValue ("isAccs.Z", this); }
			set { _members.InstanceFields.SetValue ("isAccs.Z", this, value); }
		}

		[Register("isKeepAlive")]
		public bool IsKeepAlive {
			get { return _members.InstanceFields.GetBooleanValue ("isKeepAlive.Z", this); }
			set { _members.InstanceFields.SetValue ("isKeepAlive.Z", this, value); }
		}

		/// <summary>
		/// One cached lookup for the Java class, which every field accessor above uses.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("anet/channel/SessionInfo", typeof (SessionInfo));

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
		/// Attaches this wrapper to a Java object that already exists, with transfer saying who
		/// owns the handle.
		/// </summary>
		protected SessionInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
