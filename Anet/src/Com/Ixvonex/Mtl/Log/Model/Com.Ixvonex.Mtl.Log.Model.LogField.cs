/*
 * Wraps a Java enum so managed code can read its constants, look one up by name and list them all.
 * Each static property fetches one Java static enum field through the shared `_members` table and
 * wraps the returned reference as a managed `LogField`. `ValueOf` and `Values` call the Java
 * class's static `valueOf` and `values` methods the same way. Every member resolves against the
 * same JNI class named once in `_members`, so that class name and the field and method signatures
 * must match the Java class exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ixvonex.Mtl.Log.Model {
	/// <summary>
	/// The Register attribute ties this type to its Java class by JNI name, and
	/// DoNotGenerateAcw=true skips creating an Android callable wrapper, since the Java class
	/// already exists and this type only wraps it.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixvonex/mtl/log/model/LogField", DoNotGenerateAcw=true)]
	public sealed class LogField : global::Java.Lang.Enum {
		/// <summary>
		/// The Register name is the Java constant's name; the managed property name is a
		/// Pascal-cased form of it, e.g. ACCESS becomes Access.
		/// </summary>
		[Register ("ACCESS")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Access {
			// The key has the form "FIELD.Ltype;", meaning the field name, a dot, then the field's
			// JNI type descriptor. A wrong name or descriptor makes the lookup fail at run time
			// rather than at build time. TransferLocalRef hands the local JNI reference to the
			// wrapper, so it is released there and not leaked. Each read repeats the JNI lookup,
			// so cache the result if it is read in a tight loop.
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ACCESS.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ACCESS_SUBTYPE")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField AccessSubtype {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ACCESS_SUBTYPE.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("APPKEY")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Appkey {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("APPKEY.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("APPVERSION")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Appversion {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("APPVERSION.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ARG1")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Arg1 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ARG1.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ARG2")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Arg2 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ARG2.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ARG3")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Arg3 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ARG3.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("ARGS")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Args {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("ARGS.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("BRAND")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Brand {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("BRAND.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CARRIER")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Carrier {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("CARRIER.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("CHANNEL")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Channel {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("CHANNEL.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Multi-word Java names drop their underscores in the managed name: DEVICE_MODEL becomes
		/// DeviceModel.
		/// </summary>
		[Register ("DEVICE_MODEL")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField DeviceModel {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("DEVICE_MODEL.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("EVENTID")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Eventid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("EVENTID.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("IMEI")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Imei {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("IMEI.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("IMSI")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Imsi {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("IMSI.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("LANGUAGE")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Language {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("LANGUAGE.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// LL_USERID keeps the LL prefix as Ll, giving LlUserid.
		/// </summary>
		[Register ("LL_USERID")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField LlUserid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("LL_USERID.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("LL_USERNICK")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField LlUsernick {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("LL_USERNICK.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("OS")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Os {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("OS.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("OSVERSION")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Osversion {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("OSVERSION.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("PAGE")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Page {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("PAGE.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// RECORD_TIMESTAMP becomes RecordTimestamp; here and in START_SESSION_TIMESTAMP below,
		/// only the separators are removed and the word casing is adjusted.
		/// </summary>
		[Register ("RECORD_TIMESTAMP")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField RecordTimestamp {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RECORD_TIMESTAMP.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// RESERVE2 through RESERVE5 each map to a numbered property. RESERVES, the plural, is a
		/// separate constant with its own Java field.
		/// </summary>
		[Register ("RESERVE2")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Reserve2 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESERVE2.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RESERVE3")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Reserve3 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESERVE3.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RESERVE4")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Reserve4 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESERVE4.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RESERVE5")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Reserve5 {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESERVE5.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RESERVES")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Reserves {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESERVES.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("RESOLUTION")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Resolution {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("RESOLUTION.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SDKTYPE")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Sdktype {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("SDKTYPE.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SDKVERSION")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Sdkversion {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("SDKVERSION.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("START_SESSION_TIMESTAMP")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField StartSessionTimestamp {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("START_SESSION_TIMESTAMP.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("USERID")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Userid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("USERID.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("USERNICK")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Usernick {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("USERNICK.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// This is the last constant wrapped here. To add one, copy this pattern and keep the
		/// Register name, the field key and the descriptor in step with the Java field.
		/// </summary>
		[Register ("UTDID")]
		public static global::Com.Ixvonex.Mtl.Log.Model.LogField Utdid {
			get { return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (_members.StaticFields.GetObjectValue ("UTDID.Lcom/ixvonex/mtl/log/model/LogField;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Returns the JNI handle of the Java class itself, not of any instance. The `new` modifier
		/// hides the inherited member so code in this assembly gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1014:MembersMustExistTests", Justification = "jnimembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1014:MembersMustExistTests", Justification = "jnimembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1014:MembersMustExistTests", Justification = "jnimembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This is the managed type passed to `_members` at construction, which is
			// typeof(LogField).
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only static state in the type, and every property and method reads it. The
		/// JNI class name here must match the one in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixvonex/mtl/log/model/LogField", typeof (LogField));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("MemberDesign", "CA1032:ImplementStandardExceptionConstructors", Justification = "https://github.com/xamarin/xamarin-android/pull/1820")]
		internal LogField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Looks up a constant by its Java name, which is case-sensitive. For example,
		/// "DEVICE_MODEL" returns the same constant as DeviceModel, but "DeviceModel" names no Java
		/// constant and makes Java's valueOf throw, which surfaces here as a Java exception.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/ixvonex/mtl/log/model/LogField;", "")]
		public static unsafe global::Com.Ixvonex.Mtl.Log.Model.LogField ValueOf (string name)
		{
			// This creates a new local JNI reference to a Java string copy of `name`. It must be
			// released by hand, which the finally block does.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// The one-element array holds the single String argument that the valueOf
				// signature declares. It lives on the stack and needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The key joins the method name and its JNI signature: one String parameter,
				// returning this enum type.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/ixvonex/mtl/log/model/LogField;", __args);
				// The returned local reference is handed to the wrapper here, just as in the
				// property getters.
				return global::Java.Lang.Object.GetObject<global::Com.Ixvonex.Mtl.Log.Model.LogField> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Running in finally releases the string reference even when valueOf throws, so
				// repeated failed lookups do not pile up local references.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Returns every constant the Java class declares, in the order Java's values() gives them,
		/// which may differ from the order of the properties above.
		/// </summary>
		[Register ("values", "()[Lcom/ixvonex/mtl/log/model/LogField;", "")]
		public static unsafe global::Com.Ixvonex.Mtl.Log.Model.LogField[] Values ()
		{
			const string __id = "values.()[Lcom/ixvonex/mtl/log/model/LogField;";
			// Passing null as the argument pointer matches the signature's empty parameter list.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a new managed array, wrapping each element as a
			// `LogField`. TransferLocalRef lets it release the array's local reference afterwards,
			// so changing the managed array does not affect the Java side.
			return (global::Com.Ixvonex.Mtl.Log.Model.LogField[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Ixvonex.Mtl.Log.Model.LogField));
		}
	}
}
