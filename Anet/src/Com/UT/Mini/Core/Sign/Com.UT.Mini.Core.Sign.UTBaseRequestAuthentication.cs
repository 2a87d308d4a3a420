/*
 * Wraps a Java request-signing class that holds an app key and secret, an encode flag and a
 * getSign method, so managed code can call it and managed subclasses can override it. Each Java
 * method is wired two ways. A managed member calls into Java through _members. A static n_
 * callback, reached through a lazily cached delegate, lets Java call a managed override. The
 * constructors create the Java peer and bind it to this wrapper. All JNI calls share the static
 * _members binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UT.Mini.Core.Sign
{
	[Register ("com/ut/mini/core/sign/UTBaseRequestAuthentication", DoNotGenerateAcw = true)]
	public class UTBaseRequestAuthentication : Java.Lang.Object, IUTRequestAuthentication
	{
		/// <summary>
		/// Binding to the Java class; the JNI invocations, class_ref and the threshold properties
		/// all resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/ut/mini/core/sign/UTBaseRequestAuthentication", typeof (UTBaseRequestAuthentication));

		/// <summary>
		/// Callback delegates stay null until their Get...Handler method first runs, and are reused
		/// after that.
		/// </summary>
		static Delegate cb_getAppSecret;
		static Delegate cb_getAppkey;
		static Delegate cb_isEncode;
		static Delegate cb_getSign_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states who owns
		/// javaReference.
		/// </summary>
		protected UTBaseRequestAuthentication (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe UTBaseRequestAuthentication (string aAppkey, string aAppSecret)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/String;Ljava/lang/String;)V";

			// A nonzero Handle means a peer is already bound, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each NewString yields a JNI local reference; the finally block deletes both whether
			// construction succeeds or throws.
			IntPtr nativeAppkey = JNIEnv.NewString (aAppkey);
			IntPtr nativeAppSecret = JNIEnv.NewString (aAppSecret);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (nativeAppkey);
				args [1] = new JniArgumentValue (nativeAppSecret);
				// For a managed subclass the object may only be allocated here and constructed in
				// FinishCreateInstance, so SetHandle must come in between, letting callbacks made
				// during the Java constructor find this wrapper.
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeAppkey);
				JNIEnv.DeleteLocalRef (nativeAppSecret);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe UTBaseRequestAuthentication (string aAppkey, string aAppSecret, bool isEncode)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/String;Ljava/lang/String;Z)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr nativeAppkey = JNIEnv.NewString (aAppkey);
			IntPtr nativeAppSecret = JNIEnv.NewString (aAppSecret);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (nativeAppkey);
				args [1] = new JniArgumentValue (nativeAppSecret);
				// The boolean is passed by value and holds no reference, so only the two strings
				// need freeing.
				args [2] = new JniArgumentValue (isEncode);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeAppkey);
				JNIEnv.DeleteLocalRef (nativeAppSecret);
			}
		}

		/// <summary>
		/// Named by the Register attribute on AppSecret, so Java's getAppSecret can be routed to a
		/// managed override.
		/// </summary>
		static Delegate GetGetAppSecretHandler ()
		{
			if (cb_getAppSecret == null)
				cb_getAppSecret = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAppSecret));
			return cb_getAppSecret;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object without taking ownership of that
		/// reference, reads AppSecret (which may be overridden) and returns a fresh Java string to
		/// the caller.
		/// </summary>
		static IntPtr n_GetAppSecret (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<UTBaseRequestAuthentication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.AppSecret);
		}

		public virtual unsafe string AppSecret {
			[Register ("getAppSecret", "()Ljava/lang/String;", "GetGetAppSecretHandler")]
			get {
				// Virtual dispatch on the Java side honours Java overrides; GetString takes over
				// the returned local reference and frees it.
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAppSecret.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetAppkeyHandler ()
		{
			if (cb_getAppkey == null)
				cb_getAppkey = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAppkey));
			return cb_getAppkey;
		}

		/// <summary>
		/// Same route as n_GetAppSecret, but for Appkey.
		/// </summary>
		static IntPtr n_GetAppkey (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<UTBaseRequestAuthentication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.Appkey);
		}

		public virtual unsafe string Appkey {
			[Register ("getAppkey", "()Ljava/lang/String;", "GetGetAppkeyHandler")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAppkey.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsEncodeHandler ()
		{
			if (cb_isEncode == null)
				cb_isEncode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsEncode));
			return cb_isEncode;
		}

		/// <summary>
		/// A bool needs no reference, so the value is returned directly.
		/// </summary>
		static bool n_IsEncode (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<UTBaseRequestAuthentication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.IsEncode;
		}

		public virtual unsafe bool IsEncode {
			[Register ("isEncode", "()Z", "GetIsEncodeHandler")]
			get {
				// The result is a primitive, so no reference cleanup is needed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEncode.()Z", this, null);
			}
		}

		static Delegate GetGetSign_Ljava_lang_String_Handler ()
		{
			if (cb_getSign_Ljava_lang_String_ == null)
				cb_getSign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetSign_Ljava_lang_String_));
			return cb_getSign_Ljava_lang_String_;
		}

		/// <summary>
		/// Java still owns the incoming string, so it is read with DoNotTransfer. The signature is
		/// returned as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetSign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_toBeSignedStr)
		{
			var self = Java.Lang.Object.GetObject<UTBaseRequestAuthentication> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string toBeSignedStr = JNIEnv.GetString (native_toBeSignedStr, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (self.GetSign (toBeSignedStr));
		}

		[Register ("getSign", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSign_Ljava_lang_String_Handler")]
		public virtual unsafe string GetSign (string toBeSignedStr)
		{
			// Freed in finally, so the reference is released even if getSign throws. Its result
			// reference is consumed by GetString.
			IntPtr nativeToBeSignedStr = JNIEnv.NewString (toBeSignedStr);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeToBeSignedStr);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSign.(Ljava/lang/String;)Ljava/lang/String;", this, args);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeToBeSignedStr);
			}
		}
	}
}
