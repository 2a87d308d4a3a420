/*
 * Lets .NET code use the Java class com/ut/mini/internal/CustomDNS through JNI, and lets Java call
 * back into managed code. Outgoing calls go through the shared _members table, which finds each
 * Java method by a "name.signature" string. Instance() calls the static Java method, and
 * ResolveUrl and SetDnsResolver call the instance methods, so a Java subclass override runs.
 * Incoming calls work the other way round: the handler name in each Register attribute returns a
 * cached delegate over an n_ method. That method wraps the Java pointers as managed objects and
 * calls the matching virtual method, so a managed override answers Java.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.UT.Mini.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']"
	[global::Android.Runtime.Register ("com/ut/mini/internal/CustomDNS", DoNotGenerateAcw=true)]
	public partial class CustomDNS : global::Java.Lang.Object {

		/// <summary>
		/// Shared by the class reference, the threshold properties and every call, so each lookup
		/// string must match the Java signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/internal/CustomDNS", typeof (CustomDNS));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle, and transfer tells the wrapper whether it now owns
		/// that reference.
		/// </summary>
		protected CustomDNS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']/method[@name='instance' and count(parameter)=0]"
		[global::Android.Runtime.Register ("instance", "()Lcom/ut/mini/internal/CustomDNS;", "")]
		public static unsafe global::Com.UT.Mini.Internal.CustomDNS Instance ()
		{
			// The static call returns a local reference that TransferLocalRef hands to the new
			// wrapper, so no separate delete is needed.
			global::Com.UT.Mini.Internal.CustomDNS __ret = global::Java.Lang.Object.GetObject<global::Com.UT.Mini.Internal.CustomDNS> (_members.StaticMethods.InvokeObjectMethod ("instance.()Lcom/ut/mini/internal/CustomDNS;", null).Handle, JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_resolveUrl_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']/method[@name='resolveUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("resolveUrl", "(Ljava/lang/String;)[Ljava/lang/String;", "GetResolveUrl_Ljava_lang_String_Handler")]
		public virtual unsafe string[]? ResolveUrl (string? url)
		{
			// Copies the managed string into a new Java string whose local reference the finally
			// block deletes, even if the call throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("resolveUrl.(Ljava/lang/String;)[Ljava/lang/String;", this, __args);
				// Copies the returned Java String[] into a managed string[] and takes ownership of
				// the returned local reference.
				return (string[]?) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate? cb_setDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']/method[@name='setDnsResolver' and count(parameter)=1 and parameter[1][@type='com.ut.mini.internal.CustomDNS.IDnsResolver']]"
		[global::Android.Runtime.Register ("setDnsResolver", "(Lcom/ut/mini/internal/CustomDNS$IDnsResolver;)V", "GetSetDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_Handler")]
		public virtual unsafe void SetDnsResolver (global::Com.UT.Mini.Internal.CustomDNS.IDnsResolver? resolver)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null resolver is sent as a null Java reference; any other resolver is cast to
				// Java.Lang.Object, and the cast throws InvalidCastException if the resolver does
				// not derive from it.
				__args [0] = new JniArgumentValue ((resolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resolver).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDnsResolver.(Lcom/ut/mini/internal/CustomDNS$IDnsResolver;)V", this, __args);
			} finally {
				// Keeps the managed resolver, and so its Java handle, from being collected before
				// the Java call has finished with it.
				global::System.GC.KeepAlive (resolver);
			}
		}

		static Delegate GetResolveUrl_Ljava_lang_String_Handler ()
		{
			// The delegate is built on the first request and then reused from the static field.
			if (cb_resolveUrl_Ljava_lang_String_ == null)
				cb_resolveUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ResolveUrl_Ljava_lang_String_);
			return cb_resolveUrl_Ljava_lang_String_;
		}

		static IntPtr n_ResolveUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			// DoNotTransfer is used because Java still owns the references passed in, so the
			// wrappers must not free them.
			global::Com.UT.Mini.Internal.CustomDNS __this = global::Java.Lang.Object.GetObject<global::Com.UT.Mini.Internal.CustomDNS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a managed override answer, and its result is copied into a new
			// Java String[] for the caller.
			return JNIEnv.NewArray (__this.ResolveUrl (url));
		}

		static Delegate GetSetDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_Handler ()
		{
			if (cb_setDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_ == null)
				cb_setDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_);
			return cb_setDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_;
		}

		static void n_SetDnsResolver_Lcom_ut_mini_internal_CustomDNS_IDnsResolver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resolver)
		{
			global::Com.UT.Mini.Internal.CustomDNS __this = global::Java.Lang.Object.GetObject<global::Com.UT.Mini.Internal.CustomDNS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.UT.Mini.Internal.CustomDNS.IDnsResolver? resolver = global::Java.Lang.Object.GetObject<global::Com.UT.Mini.Internal.CustomDNS.IDnsResolver> (native_resolver, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDnsResolver (resolver);
		}

	}
}
