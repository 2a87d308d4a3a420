/*
 * Exposes the Java class anet/channel/statist/HorseRaceStat to .NET as a StatObject subclass whose
 * properties read and write the Java object's instance fields through JNI. Every accessor goes
 * through the single static _members table, which finds each field by a "name.signature" id and
 * also supplies the Java class handle. String properties convert between Java and .NET strings and
 * manage a temporary local reference, while int and long properties pass values straight through.
 * The only constructor wraps a Java object that already exists.
 */
using System;

namespace Anet.Channel.Statist
{
	/// <summary>
	/// The attribute ties this type to the Java class name, and DoNotGenerateAcw=true means no Java
	/// wrapper is emitted for it, so the named Java class must already be present in the app.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("anet/channel/statist/HorseRaceStat", DoNotGenerateAcw=true)]
	public class HorseRaceStat : global::Anet.Channel.Statist.StatObject
	{
		/// <summary>
		/// Java class handle from the shared _members table; it returns the same value as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states how ownership of the incoming handle
		/// passes to the wrapper, for example TransferLocalRef lets the wrapper take over and
		/// release a local reference.
		/// </summary>
		protected HorseRaceStat (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once, on first use of the type; the string must match the Java class's JNI name
		/// exactly, or none of the field ids below can be found.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("anet/channel/statist/HorseRaceStat", typeof (HorseRaceStat));
		[global::Android.Runtime.Register ("bssid")]
		public string Bssid {
			get {
				// The id is the field name plus its JNI type signature; "Ljava/lang/String;"
				// selects a java.lang.String field, so a wrong name or type here makes the lookup
				// fail.
				const string __id = "bssid.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef lets GetString release the local reference returned by
				// GetObjectValue after copying the text, so repeated reads do not accumulate local
				// references.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "bssid.Ljava/lang/String;";

				// NewString makes a Java copy of the .NET string behind a local reference; the
				// finally block deletes that reference even if SetValue throws, and because the
				// Java field holds its own reference, deleting the local one does not clear the
				// field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("connErrorCode")]
		public int ConnErrorCode {
			get {
				// Signature "I" is a 32-bit Java int, matching C# int, so no reference handling is
				// needed.
				const string __id = "connErrorCode.I";

				// Each get is a fresh JNI call with nothing cached on the .NET side, so changes
				// made by Java code show up on the next read.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "connErrorCode.I";

				// The value is written straight into the Java field with no validation or range
				// check on the .NET side.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("connRet")]
		public int ConnRet {
			get {
				const string __id = "connRet.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "connRet.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("connTime")]
		public long ConnTime {
			get {
				// "J" is the JNI signature for a 64-bit Java long, so C# long carries it whole;
				// for example 5000000000 round-trips here, whereas an int would overflow.
				const string __id = "connTime.J";

				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "connTime.J";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("host")]
		public string Host {
			get {
				const string __id = "host.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Same pattern as Bssid: the object reference is copied into a .NET string and its
				// local reference released in one call.
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "host.Ljava/lang/String;";

				// The local reference from NewString is deleted in finally whether or not the
				// store succeeds.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("ip")]
		public string Ip {
			get {
				const string __id = "ip.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ip.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("mnc")]
		public string Mnc {
			get {
				const string __id = "mnc.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mnc.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("nettype")]
		public string Nettype {
			get {
				const string __id = "nettype.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "nettype.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("path")]
		public string Path {
			get {
				const string __id = "path.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "path.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("port")]
		public int Port {
			get {
				const string __id = "port.I";

				// Port is stored as a Java int, so any C# int value written is read back
				// unchanged, e.g. 443 reads back as 443.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "port.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("protocol")]
		public string Protocol {
			get {
				const string __id = "protocol.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "protocol.Ljava/lang/String;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("reqErrorCode")]
		public int ReqErrorCode {
			get {
				const string __id = "reqErrorCode.I";

				// Read via GetInt32Value to match signature "I"; a getter whose type differs from
				// the id's signature would not match the Java field.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "reqErrorCode.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("reqRet")]
		public int ReqRet {
			get {
				const string __id = "reqRet.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "reqRet.I";

				// As with the other int fields, the write takes effect on the Java object
				// immediately.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[global::Android.Runtime.Register ("reqTime")]
		public long ReqTime {
			get {
				const string __id = "reqTime.J";

				// GetInt64Value matches the "J" signature of this id; pairing it with
				// GetInt32Value would not fit the field's declared type.
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "reqTime.J";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

	}
}
