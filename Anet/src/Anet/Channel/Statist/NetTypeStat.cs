/*
 * Exposes a Java statistics object, a subclass of StatObject, to managed code as a peer. Its
 * properties read and write the Java instance's fields directly through JNI and keep no managed
 * copy, so each get or set is a live round trip. Every access goes through the shared static
 * _members table and is keyed by a "field.descriptor" string. String fields are converted to and
 * from Java strings on each call, while int fields map straight to Java int.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Anet.Channel.Statist {
	[Register ("anet/channel/statist/NetTypeStat", DoNotGenerateAcw=true)]
	public class NetTypeStat : Anet.Channel.Statist.StatObject {

		[Register ("carrierName")]
		public string CarrierName {
			get {
				// The field read returns a local reference. TransferLocalRef lets GetString turn
				// it into a managed string and release the reference, and a null Java field comes
				// back as null.
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("carrierName.Ljava/lang/String;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a temporary Java string local reference. Once the field holds
				// the string, the local reference is no longer needed, and the finally block
				// deletes it even if SetValue throws so it cannot pile up in the local reference
				// table.
				IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("carrierName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("ipStackType")]
		public int IpStackType {
			get {
				return _members.InstanceFields.GetInt32Value ("ipStackType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("ipStackType.I", this, value);
			}
		}

		[Register ("lastIpStackType")]
		public int LastIpStackType {
			get {
				return _members.InstanceFields.GetInt32Value ("lastIpStackType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("lastIpStackType.I", this, value);
			}
		}

		[Register ("mnc")]
		public string Mnc {
			get {
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mnc.Ljava/lang/String;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mnc.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("nat64Prefix")]
		public string Nat64Prefix {
			get {
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("nat64Prefix.Ljava/lang/String;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("nat64Prefix.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("netType")]
		public string NetType {
			get {
				return Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("netType.Ljava/lang/String;", this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("netType.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Hides the base class_ref so lookups for this type resolve against the NetTypeStat Java
		/// class rather than StatObject's.
		/// </summary>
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

		/// <summary>
		/// Used to wrap a Java instance that already exists; transfer says whether this peer takes
		/// ownership of the handle.
		/// </summary>
		protected NetTypeStat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe NetTypeStat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so creating
			// a second one here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// GetType is passed so a managed subclass gets its own Java class. SetHandle must take
			// over the local reference before FinishCreateInstance runs the Java ()V constructor
			// on this peer.
			JniObjectReference local_ref = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (local_ref.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built once per type, this binds the Java class name to this managed type and serves
		/// every field, constructor and type lookup above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/statist/NetTypeStat", typeof (NetTypeStat));
	}
}
