/*
 * Gives .NET the Java interface CustomDNS$IDnsResolver, plus an invoker that wraps any Java object
 * implementing it. The invoker's constructor first checks that the handle implements the
 * interface. It then keeps a global reference to that object's own class, which is later used to
 * look up the resolveUrl method ID once and reuse it. Dispose releases that global reference. The
 * n_ handler carries the other direction, letting Java reach a managed implementation.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.UT.Mini.Internal
{
	public partial class CustomDNS
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']/interface[@name='CustomDNS.IDnsResolver']"
		[Register ("com/ut/mini/internal/CustomDNS$IDnsResolver", "", "Com.UT.Mini.Internal.CustomDNS/IDnsResolverInvoker")]
		public partial interface IDnsResolver : IJavaObject
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.ut.mini.internal']/class[@name='CustomDNS']/interface[@name='CustomDNS.IDnsResolver']/method[@name='resolveUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("resolveUrl", "(Ljava/lang/String;)[Ljava/lang/String;", "GetResolveUrl_Ljava_lang_String_Handler:Com.UT.Mini.Internal.CustomDNS/IDnsResolverInvoker, VellaDor")]
			string[] ResolveUrl (string p0);
		}

		[global::Android.Runtime.Register ("com/ut/mini/internal/CustomDNS$IDnsResolver", DoNotGenerateAcw=true)]
		internal partial class IDnsResolverInvoker : global::Java.Lang.Object, IDnsResolver {
			/// <summary>
			/// Refers to the wrapped object's runtime class, not the interface. It is set in the
			/// constructor, used for method lookups and ThresholdClass, and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public static IDnsResolver? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDnsResolver> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle, so a handle that does not
			/// implement the interface never becomes a wrapper; the error names its actual Java
			/// class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.ut.mini.internal.CustomDNS.IDnsResolver"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing the field after the delete means a second Dispose does not delete the
				// same global reference again.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/internal/CustomDNS$IDnsResolver", typeof (IDnsResolverInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IDnsResolverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class arrives as a local reference that is only valid in the current JNI
				// frame, so it is promoted to a global reference and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_resolveUrl_Ljava_lang_String_;
			static Delegate GetResolveUrl_Ljava_lang_String_Handler ()
			{
				if (cb_resolveUrl_Ljava_lang_String_ == null)
					cb_resolveUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ResolveUrl_Ljava_lang_String_);
				return cb_resolveUrl_Ljava_lang_String_;
			}

			static IntPtr n_ResolveUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.UT.Mini.Internal.CustomDNS.IDnsResolver __this = global::Java.Lang.Object.GetObject<global::Com.UT.Mini.Internal.CustomDNS.IDnsResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// Calls the managed implementation and returns its result to Java as a new Java
				// String[].
				return JNIEnv.NewArray (__this.ResolveUrl (p0));
			}

			IntPtr id_resolveUrl_Ljava_lang_String_;
			public unsafe string[] ResolveUrl (string p0)
			{
				// The ID is looked up on class_ref at first use and cached per wrapper, so it
				// relies on the constructor having set class_ref.
				if (id_resolveUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_resolveUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "resolveUrl", "(Ljava/lang/String;)[Ljava/lang/String;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// CallObjectMethod dispatches on the object's runtime class, and TransferLocalRef
				// lets GetArray release the returned array reference after copying it.
				string[] __ret = (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_resolveUrl_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (string));
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

		}
	}
}
