/*
 * Wraps the Java class anet/channel/Config and its nested Builder so .NET code can use them
 * through JNI. A Config comes from the static DEFAULT_CONFIG field, from GetConfig or
 * GetConfigByTag, or from Builder.Build, and each of its getters calls the matching Java method on
 * every read rather than caching. Builder takes the appkey, secret, auth code, environment and tag
 * through setters that return a Builder, so calls can be chained, and Build produces the Config.
 * Both classes send every call through their own static _members table, keyed by "name.signature"
 * strings. Each call follows one sequence: convert arguments to temporary JNI references, invoke,
 * wrap the result, then release the temporaries.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Anet.Channel.Entity;
using Anet.Channel.Security;

namespace Anet.Channel
{
    /// <summary>
    /// Binds this managed type to the existing Java class; DoNotGenerateAcw means no Java callable
    /// wrapper is produced for it.
    /// </summary>
    [Register ("anet/channel/Config", DoNotGenerateAcw = true)]
    public sealed class Config : Java.Lang.Object
    {
        [Register ("DEFAULT_CONFIG")]
        public static Config DefaultConfig
        {
            get
            {
                // The key pairs the field name with its JNI type descriptor, and the field is read
                // again on every access.
                var fieldRef = _members.StaticFields.GetObjectValue ("DEFAULT_CONFIG.Lanet/channel/Config;");
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it.
                return Java.Lang.Object.GetObject<Config> (fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI handle of the resolved Java class, taken from the same _members table that
        /// ThresholdClass uses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the Java.Interop runtime this type's member table, so lookups made by the base
        /// class resolve against anet/channel/Config.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, tells the Java.Lang.Object base which Java class and managed type
        /// this wrapper stands for.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer says whether this wrapper takes over that
        /// reference or only borrows it. Because it is internal, outside code gets a Config only
        /// through the static members or Builder.Build.
        /// </summary>
        internal Config (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe string Appkey
        {
            [Register ("getAppkey", "()Ljava/lang/String;", "")]
            get
            {
                // A nonvirtual call runs Config's own getAppkey even if the Java object is a
                // subclass instance.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAppkey.()Ljava/lang/String;", this, null);
                // Copies the Java string into a .NET string and, because of TransferLocalRef,
                // deletes the local reference afterwards.
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe ENV Env
        {
            [Register ("getEnv", "()Lanet/channel/entity/ENV;", "")]
            get
            {
                // Same nonvirtual call as Appkey, but the result is wrapped as an ENV peer instead
                // of being copied into a .NET string.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEnv.()Lanet/channel/entity/ENV;", this, null);
                return Java.Lang.Object.GetObject<ENV> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe ISecurity Security
        {
            [Register ("getSecurity", "()Lanet/channel/security/ISecurity;", "")]
            get
            {
                // The returned Java object is wrapped as the ISecurity interface; nothing is
                // cached, so each read crosses into Java again.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSecurity.()Lanet/channel/security/ISecurity;", this, null);
                return Java.Lang.Object.GetObject<ISecurity> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Tag
        {
            [Register ("getTag", "()Ljava/lang/String;", "")]
            get
            {
                // Read through getTag with the same copy-and-release steps as Appkey.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTag.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("getConfig", "(Ljava/lang/String;Lanet/channel/entity/ENV;)Lanet/channel/Config;", "")]
        public static unsafe Config GetConfig (string appkey, ENV env)
        {
            // This local reference belongs to this method, so the finally block deletes it whether
            // the Java call returns or throws.
            IntPtr nativeAppkey = JNIEnv.NewString (appkey);
            try
            {
                // stackalloc keeps the two-slot argument array off the heap; it lives only until
                // this method returns, which covers the synchronous JNI call.
                JniArgumentValue* args = stackalloc JniArgumentValue [2];
                args [0] = new JniArgumentValue (nativeAppkey);
                // A null env is passed to Java as a null reference instead of being dereferenced.
                args [1] = new JniArgumentValue (env == null ? IntPtr.Zero : ((Java.Lang.Object) env).Handle);
                var result = _members.StaticMethods.InvokeObjectMethod ("getConfig.(Ljava/lang/String;Lanet/channel/entity/ENV;)Lanet/channel/Config;", args);
                return Java.Lang.Object.GetObject<Config> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef (nativeAppkey);
                // Keeps the env wrapper reachable until the Java call has finished, so its handle
                // cannot be released by finalization while Java is still using it.
                GC.KeepAlive (env);
            }
        }

        [Register ("getConfigByTag", "(Ljava/lang/String;)Lanet/channel/Config;", "")]
        public static unsafe Config GetConfigByTag (string tag)
        {
            // Same steps as GetConfig with one string argument; no KeepAlive is needed because the
            // only argument is a reference this method created itself.
            IntPtr nativeTag = JNIEnv.NewString (tag);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (nativeTag);
                var result = _members.StaticMethods.InvokeObjectMethod ("getConfigByTag.(Ljava/lang/String;)Lanet/channel/Config;", args);
                return Java.Lang.Object.GetObject<Config> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef (nativeTag);
            }
        }

        [Register ("toString", "()Ljava/lang/String;", "")]
        public override sealed unsafe string ToString ()
        {
            // Returns Java's toString text rather than the managed type name, again through a
            // nonvirtual call to Config's own implementation.
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toString.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Member table for anet/channel/Config; every Invoke call above looks up its field or
        /// method here by "name.signature" key, so each key must match the Java descriptor exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/Config", typeof (Config));

        /// <summary>
        /// Unlike Config, Builder is not sealed and its setters and Build are virtual, each
        /// registered with a connector method name. A managed subclass can therefore override them
        /// and still be reached from Java through the n_ callbacks.
        /// </summary>
        [Register ("anet/channel/Config$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Cached callback delegates, one per overridable Java method, each created on the
            /// first request by its Get...Handler method and reused after that.
            /// </summary>
            static Delegate cb_build;
            static Delegate cb_setAppSecret_Ljava_lang_String_;
            static Delegate cb_setAppkey_Ljava_lang_String_;
            static Delegate cb_setAuthCode_Ljava_lang_String_;
            static Delegate cb_setEnv_Lanet_channel_entity_ENV_;
            static Delegate cb_setTag_Ljava_lang_String_;

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Builder reference; protected so managed subclasses can pass
            /// it through to the base.
            /// </summary>
            protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            [Register (".ctor", "()V", "")]
            public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Handle is already set when the runtime is building the managed peer of a
                // Java-created object, so no second Java object is made.
                if (Handle != IntPtr.Zero)
                    return;

                // Creates the Java object for GetType(), which may be a managed subclass rather
                // than Builder itself.
                var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle must be bound to this wrapper before FinishCreateInstance completes
                // construction.
                SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

            /// <summary>
            /// Supplies the delegate the runtime registers as the native side of build for managed
            /// subclasses; it is created once and kept in cb_build.
            /// </summary>
            static Delegate GetBuildHandler ()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
                return cb_build;
            }

            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                // native__this belongs to the Java caller, so it is wrapped with DoNotTransfer and
                // not released here.
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The virtual Build call reaches any managed override, and its Config goes back to
                // Java as a new local reference.
                return JNIEnv.ToLocalJniHandle (builder.Build ());
            }

            [Register ("build", "()Lanet/channel/Config;", "GetBuildHandler")]
            public virtual unsafe Config Build ()
            {
                // Virtual Java dispatch, unlike Config's getters, so a Java-side override of build
                // is used; the wrapper owns the returned reference.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lanet/channel/Config;", this, null);
                return Java.Lang.Object.GetObject<Config> (result.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetSetAppSecret_Ljava_lang_String_Handler ()
            {
                if (cb_setAppSecret_Ljava_lang_String_ == null)
                    cb_setAppSecret_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAppSecret_Ljava_lang_String_));
                return cb_setAppSecret_Ljava_lang_String_;
            }

            static IntPtr n_SetAppSecret_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appSecret)
            {
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java string argument is still owned by the caller, so it is copied without
                // deleting it.
                var appSecret = JNIEnv.GetString (native_appSecret, JniHandleOwnership.DoNotTransfer);
                // Dispatches to SetAppSecret, which may be a managed override, and returns its
                // Builder to Java as a local reference.
                return JNIEnv.ToLocalJniHandle (builder.SetAppSecret (appSecret));
            }

            [Register ("setAppSecret", "(Ljava/lang/String;)Lanet/channel/Config$Builder;", "GetSetAppSecret_Ljava_lang_String_Handler")]
            public virtual unsafe Config.Builder SetAppSecret (string appSecret)
            {
                // Temporary Java string owned by this method and deleted in finally, even if
                // setAppSecret throws.
                IntPtr nativeAppSecret = JNIEnv.NewString (appSecret);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeAppSecret);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAppSecret.(Ljava/lang/String;)Lanet/channel/Config$Builder;", this, args);
                    // The Builder returned by Java's setAppSecret is wrapped and returned, which
                    // lets calls be chained.
                    return Java.Lang.Object.GetObject<Config.Builder> (result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeAppSecret);
                }
            }

            static Delegate GetSetAppkey_Ljava_lang_String_Handler ()
            {
                if (cb_setAppkey_Ljava_lang_String_ == null)
                    cb_setAppkey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAppkey_Ljava_lang_String_));
                return cb_setAppkey_Ljava_lang_String_;
            }

            static IntPtr n_SetAppkey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appkey)
            {
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var appkey = JNIEnv.GetString (native_appkey, JniHandleOwnership.DoNotTransfer);
                // Same borrow-convert-dispatch steps as n_SetAppSecret, here for setAppkey.
                return JNIEnv.ToLocalJniHandle (builder.SetAppkey (appkey));
            }

            [Register ("setAppkey", "(Ljava/lang/String;)Lanet/channel/Config$Builder;", "GetSetAppkey_Ljava_lang_String_Handler")]
            public virtual unsafe Config.Builder SetAppkey (string appkey)
            {
                // Same conversion, invocation and cleanup as SetAppSecret.
                IntPtr nativeAppkey = JNIEnv.NewString (appkey);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeAppkey);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAppkey.(Ljava/lang/String;)Lanet/channel/Config$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Config.Builder> (result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeAppkey);
                }
            }

            static Delegate GetSetAuthCode_Ljava_lang_String_Handler ()
            {
                if (cb_setAuthCode_Ljava_lang_String_ == null)
                    cb_setAuthCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAuthCode_Ljava_lang_String_));
                return cb_setAuthCode_Ljava_lang_String_;
            }

            static IntPtr n_SetAuthCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authCode)
            {
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var authCode = JNIEnv.GetString (native_authCode, JniHandleOwnership.DoNotTransfer);
                // Same callback steps as n_SetAppSecret, here for setAuthCode.
                return JNIEnv.ToLocalJniHandle (builder.SetAuthCode (authCode));
            }

            [Register ("setAuthCode", "(Ljava/lang/String;)Lanet/channel/Config$Builder;", "GetSetAuthCode_Ljava_lang_String_Handler")]
            public virtual unsafe Config.Builder SetAuthCode (string authCode)
            {
                // Same conversion and cleanup as SetAppSecret, here for the auth code.
                IntPtr nativeAuthCode = JNIEnv.NewString (authCode);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeAuthCode);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAuthCode.(Ljava/lang/String;)Lanet/channel/Config$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Config.Builder> (result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeAuthCode);
                }
            }

            static Delegate GetSetEnv_Lanet_channel_entity_ENV_Handler ()
            {
                if (cb_setEnv_Lanet_channel_entity_ENV_ == null)
                    cb_setEnv_Lanet_channel_entity_ENV_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetEnv_Lanet_channel_entity_ENV_));
                return cb_setEnv_Lanet_channel_entity_ENV_;
            }

            static IntPtr n_SetEnv_Lanet_channel_entity_ENV_ (IntPtr jnienv, IntPtr native__this, IntPtr native_env)
            {
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The ENV argument is a Java object rather than a string, so it is wrapped as an
                // ENV peer without taking the caller's reference.
                var env = Java.Lang.Object.GetObject<ENV> (native_env, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (builder.SetEnv (env));
            }

            [Register ("setEnv", "(Lanet/channel/entity/ENV;)Lanet/channel/Config$Builder;", "GetSetEnv_Lanet_channel_entity_ENV_Handler")]
            public virtual unsafe Config.Builder SetEnv (ENV env)
            {
                // No temporary reference is created here, so the finally block only keeps env
                // reachable until Java returns.
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    // A null env goes to Java as a null reference.
                    args [0] = new JniArgumentValue (env == null ? IntPtr.Zero : ((Java.Lang.Object) env).Handle);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setEnv.(Lanet/channel/entity/ENV;)Lanet/channel/Config$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Config.Builder> (result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive (env);
                }
            }

            static Delegate GetSetTag_Ljava_lang_String_Handler ()
            {
                if (cb_setTag_Ljava_lang_String_ == null)
                    cb_setTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetTag_Ljava_lang_String_));
                return cb_setTag_Ljava_lang_String_;
            }

            static IntPtr n_SetTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
            {
                var builder = Java.Lang.Object.GetObject<Config.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
                // Same callback steps as n_SetAppSecret, here for setTag.
                return JNIEnv.ToLocalJniHandle (builder.SetTag (tag));
            }

            [Register ("setTag", "(Ljava/lang/String;)Lanet/channel/Config$Builder;", "GetSetTag_Ljava_lang_String_Handler")]
            public virtual unsafe Config.Builder SetTag (string tag)
            {
                // Same conversion and cleanup as SetAppSecret, here for the tag.
                IntPtr nativeTag = JNIEnv.NewString (tag);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue [1];
                    args [0] = new JniArgumentValue (nativeTag);
                    var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTag.(Ljava/lang/String;)Lanet/channel/Config$Builder;", this, args);
                    return Java.Lang.Object.GetObject<Config.Builder> (result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef (nativeTag);
                }
            }

            /// <summary>
            /// Separate member table for the nested class, registered under its JNI name with the $
            /// separator.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/Config$Builder", typeof (Config.Builder));
        }
    }
}
