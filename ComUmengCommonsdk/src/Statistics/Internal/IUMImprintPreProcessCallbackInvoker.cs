/*
 * Lets managed code call a Java object that implements the imprint pre-process callback interface,
 * and lets Java reach a managed implementation of that interface. The constructor checks that the
 * handle is an instance of the interface, then keeps a global reference to the object's own
 * runtime class. The JNI method ID is looked up against that class on the first call and cached
 * per instance. Outgoing calls turn two managed strings into JNI strings, make the boolean call
 * and free those strings, while the static n_ method handles calls arriving from Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Internal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintPreProcessCallback']"
	[global::Android.Runtime.Register ("com/umeng/commonsdk/statistics/internal/UMImprintPreProcessCallback", DoNotGenerateAcw=true)]
	internal class IUMImprintPreProcessCallbackInvoker : global::Java.Lang.Object, global::Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallback {

		/// <summary>
		/// Class handle of the interface itself, from the shared peer members; Validate uses it for
		/// the instance check, whereas class_ref holds the wrapped object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/internal/UMImprintPreProcessCallback", typeof (IUMImprintPreProcessCallbackInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument list, so a handle of the wrong Java type
		/// throws InvalidCastException before the base type adopts it; the message names the
		/// handle's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.umeng.commonsdk.statistics.internal.UMImprintPreProcessCallback"));
			return handle;
		}

		/// <summary>
		/// The zero check and the reset to zero make a second Dispose skip the delete, so the
		/// global class reference is released at most once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference that is valid only within the current JNI frame,
		/// so it is promoted to a global one and the local reference dropped; later method-ID
		/// lookups depend on that global handle.
		/// </summary>
		public IUMImprintPreProcessCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_OnPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_);
			return cb_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for calls made from Java: resolves native__this to its managed
		/// implementation without taking ownership of the reference, converts both jstring handles
		/// to managed strings, and returns the managed result to Java as a boolean.
		/// </summary>
		static bool n_OnPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallback __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnPreProcessImprintKey (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The ID is looked up against class_ref with signature
		/// (Ljava/lang/String;Ljava/lang/String;)Z, meaning two strings in and a boolean out; both
		/// new local strings are deleted after the call so repeated calls do not accumulate local
		/// references.
		/// </summary>
		public unsafe bool OnPreProcessImprintKey (string p0, string p1)
		{
			if (id_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPreProcessImprintKey", "(Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_onPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

	}
}
