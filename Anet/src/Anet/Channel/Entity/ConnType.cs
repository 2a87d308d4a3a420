/*
 * Exposes the Java class anet/channel/entity/ConnType, which describes a connection type, together
 * with its nested enum TypeLevel. String constants are copied into .NET at build time. The static
 * HTTP and HTTPS ConnType fields are read and written through JNI on every access. Each
 * overridable instance member has three parts: a property or method that calls the Java virtual
 * method, a static n_ callback that Java can invoke, and a Get…Handler factory that the third
 * Register argument names so the runtime can bind that callback for a managed subclass. Callback
 * delegates are built lazily and cached in static fields. Instances only come from Java, through
 * the static fields, ValueOf or GetTypeLevel, because the sole constructor takes an existing
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Entity
{
    // Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.entity']/class[@name='ConnType']"
    [global::Android.Runtime.Register("anet/channel/entity/ConnType", DoNotGenerateAcw = true)]
    public class ConnType : global::Java.Lang.Object
    {
        /// <summary>
        /// These constants are compile-time copies of Java string constants, so reading them makes
        /// no JNI call; Register records the Java field name each one mirrors.
        /// </summary>
        [Register("H2S")]
        public const string H2s = "h2s";

        [Register("HTTP2")]
        public const string Http2 = "http2";

        [Register("PK_ACS")]
        public const string PkAcs = "acs";

        [Register("PK_AUTO")]
        public const string PkAuto = "auto";

        [Register("PK_CDN")]
        public const string PkCdn = "cdn";

        [Register("PK_OPEN")]
        public const string PkOpen = "open";

        [Register("QUIC")]
        public const string Quic = "quic";

        [Register("QUIC_PLAIN")]
        public const string QuicPlain = "quicplain";

        [Register("RTT_0")]
        public const string Rtt0 = "0rtt";

        [Register("RTT_1")]
        public const string Rtt1 = "1rtt";

        [Register("SPDY")]
        public const string Spdy = "spdy";

        /// <summary>
        /// Lookup table for ConnType only; the nested TypeLevel keeps its own table for its own
        /// Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("anet/channel/entity/ConnType", typeof(ConnType));

        /// <summary>
        /// Cached marshalling delegates, one for each overridable Java method. Each stays null
        /// until its Get…Handler first runs and is then reused on every later request.
        /// </summary>
        static Delegate cb_isH2S;
        static Delegate cb_isHttpType;
        static Delegate cb_isPublicKeyAuto;
        static Delegate cb_isQuic;
        static Delegate cb_isSSL;
        static Delegate cb_getTnetConType;
        static Delegate cb_getType;
        static Delegate cb_getTnetPublicKey_Z;
        static Delegate cb_getTypeLevel;

        [Register("HTTP")]
        public static ConnType Http
        {
            get
            {
                // The string is the field name followed by its JNI type descriptor. Each read
                // makes a fresh JNI call, so two reads can return different wrappers if Java code
                // reassigns the field in between.
                var __v = _members.StaticFields.GetObjectValue("HTTP.Lanet/channel/entity/ConnType;");
                return global::Java.Lang.Object.GetObject<ConnType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Builds a temporary local reference for the assignment. Storing it in the Java
                // static field gives the field its own reference, so the local one can be deleted
                // in finally whether or not SetValue throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("HTTP.Lanet/channel/entity/ConnType;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Works exactly like Http, but against the Java static field HTTPS.
        /// </summary>
        [Register("HTTPS")]
        public static ConnType Https
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("HTTPS.Lanet/channel/entity/ConnType;");
                return global::Java.Lang.Object.GetObject<ConnType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.StaticFields.SetValue("HTTPS.Lanet/channel/entity/ConnType;", new JniObjectReference(native_value));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor, so managed code cannot create a ConnType directly; the runtime
        /// calls it to wrap Java objects returned by the members below.
        /// </summary>
        protected ConnType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Named in the Register attribute on IsH2S, the runtime calls it when a managed subclass
        /// overrides IsH2S. It wraps n_IsH2S once and returns the cached delegate afterwards.
        /// </summary>
        static Delegate GetIsH2SHandler()
        {
            if (cb_isH2S == null)
                cb_isH2S = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsH2S);
            return cb_isH2S;
        }

        /// <summary>
        /// Entry point for calls from Java into managed code. It finds the managed wrapper for
        /// native__this with DoNotTransfer, because that reference belongs to the JNI caller. It
        /// then returns the wrapper's IsH2S, which may be a managed override.
        /// </summary>
        static bool n_IsH2S(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsH2S;
        }

        /// <summary>
        /// "isH2S.()Z" is the Java method name plus its JNI signature, taking no arguments and
        /// returning a boolean. The answer comes from the Java object each time and nothing is
        /// cached on the managed side.
        /// </summary>
        public virtual unsafe bool IsH2S
        {
            [Register("isH2S", "()Z", "GetIsH2SHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isH2S.()Z", this, null); }
        }

        static Delegate GetIsHttpTypeHandler()
        {
            if (cb_isHttpType == null)
                cb_isHttpType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsHttpType);
            return cb_isHttpType;
        }

        /// <summary>
        /// Same pattern as n_IsH2S: the Java call arrives here and is forwarded to the possibly
        /// overridden managed IsHttpType.
        /// </summary>
        static bool n_IsHttpType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsHttpType;
        }

        public virtual unsafe bool IsHttpType
        {
            [Register("isHttpType", "()Z", "GetIsHttpTypeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isHttpType.()Z", this, null); }
        }

        /// <summary>
        /// Built on first use and cached in cb_isPublicKeyAuto, with the same boolean marshaller
        /// type as the other is… handlers.
        /// </summary>
        static Delegate GetIsPublicKeyAutoHandler()
        {
            if (cb_isPublicKeyAuto == null)
                cb_isPublicKeyAuto = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsPublicKeyAuto);
            return cb_isPublicKeyAuto;
        }

        static bool n_IsPublicKeyAuto(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPublicKeyAuto;
        }

        /// <summary>
        /// Each read makes a virtual JNI call to isPublicKeyAuto, so a Java subclass's version runs
        /// if the object is one.
        /// </summary>
        public virtual unsafe bool IsPublicKeyAuto
        {
            [Register("isPublicKeyAuto", "()Z", "GetIsPublicKeyAutoHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isPublicKeyAuto.()Z", this, null); }
        }

        /// <summary>
        /// Lazily wraps n_IsQuic with the boolean-returning marshaller and caches it in cb_isQuic.
        /// </summary>
        static Delegate GetIsQuicHandler()
        {
            if (cb_isQuic == null)
                cb_isQuic = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsQuic);
            return cb_isQuic;
        }

        static bool n_IsQuic(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsQuic;
        }

        public virtual unsafe bool IsQuic
        {
            [Register("isQuic", "()Z", "GetIsQuicHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isQuic.()Z", this, null); }
        }

        /// <summary>
        /// Same lazy creation as the other handlers, kept in cb_isSSL.
        /// </summary>
        static Delegate GetIsSSLHandler()
        {
            if (cb_isSSL == null)
                cb_isSSL = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsSSL);
            return cb_isSSL;
        }

        static bool n_IsSSL(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSSL;
        }

        public virtual unsafe bool IsSSL
        {
            [Register("isSSL", "()Z", "GetIsSSLHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod("isSSL.()Z", this, null); }
        }

        /// <summary>
        /// Uses _JniMarshal_PP_I rather than the boolean variant because getTnetConType returns an
        /// int.
        /// </summary>
        static Delegate GetGetTnetConTypeHandler()
        {
            if (cb_getTnetConType == null)
                cb_getTnetConType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetTnetConType);
            return cb_getTnetConType;
        }

        static int n_GetTnetConType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TnetConType;
        }

        /// <summary>
        /// The int from Java's getTnetConType is passed through unchanged; this wrapper attaches no
        /// meaning to its values.
        /// </summary>
        public virtual unsafe int TnetConType
        {
            [Register("getTnetConType", "()I", "GetGetTnetConTypeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method("getTnetConType.()I", this, null); }
        }

        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Named n_GetType so it does not clash with object.GetType; it returns the managed Type
        /// property, which may be overridden.
        /// </summary>
        static int n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Type;
        }

        /// <summary>
        /// This property hides nothing from object.GetType(); it reads the Java getType() int.
        /// </summary>
        public virtual unsafe int Type
        {
            [Register("getType", "()I", "GetGetTypeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method("getType.()I", this, null); }
        }

        [Register("compare", "(Lanet/channel/entity/ConnType;Lanet/channel/entity/ConnType;)I", "")]
        public static unsafe int Compare(ConnType p0, ConnType p1)
        {
            try
            {
                // Both arguments go into a two-slot stack buffer in declaration order. A null
                // ConnType becomes a zero handle, which Java sees as null. The int result is
                // returned exactly as Java computes it.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : p1.Handle);
                return _members.StaticMethods.InvokeInt32Method("compare.(Lanet/channel/entity/ConnType;Lanet/channel/entity/ConnType;)I", __args);
            }
            finally
            {
                // Both wrappers must stay reachable until compare returns, or either handle could
                // be released during the call.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// _JniMarshal_PPZ_I carries the extra boolean parameter between the JNI pointers and the
        /// int return.
        /// </summary>
        static Delegate GetGetTnetPublicKey_ZHandler()
        {
            if (cb_getTnetPublicKey_Z == null)
                cb_getTnetPublicKey_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_I)n_GetTnetPublicKey_Z);
            return cb_getTnetPublicKey_Z;
        }

        /// <summary>
        /// p0 arrives already converted from a JNI boolean and is forwarded unchanged to the
        /// possibly overridden GetTnetPublicKey.
        /// </summary>
        static int n_GetTnetPublicKey_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetTnetPublicKey(p0);
        }

        [Register("getTnetPublicKey", "(Z)I", "GetGetTnetPublicKey_ZHandler")]
        public virtual unsafe int GetTnetPublicKey(bool p0)
        {
            // The only argument is a boolean value rather than an object reference, so this method
            // needs no KeepAlive or finally block.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualInt32Method("getTnetPublicKey.(Z)I", this, __args);
        }

        static Delegate GetGetTypeLevelHandler()
        {
            if (cb_getTypeLevel == null)
                cb_getTypeLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTypeLevel);
            return cb_getTypeLevel;
        }

        /// <summary>
        /// Returns a new local reference to the enum object, which becomes the return value seen by
        /// the Java caller; a null TypeLevel becomes a zero handle.
        /// </summary>
        static IntPtr n_GetTypeLevel(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<ConnType>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetTypeLevel());
        }

        [Register("getTypeLevel", "()Lanet/channel/entity/ConnType$TypeLevel;", "GetGetTypeLevelHandler")]
        public virtual unsafe TypeLevel GetTypeLevel()
        {
            // The Java return type is the nested enum ConnType$TypeLevel, so the result is wrapped
            // as TypeLevel, and the wrapper owns the local reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getTypeLevel.()Lanet/channel/entity/ConnType$TypeLevel;", this, null);
            return global::Java.Lang.Object.GetObject<TypeLevel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Asks Java's static valueOf to map a ConnProtocol to a ConnType. A null ConnProtocol is
        /// sent as a zero handle, and a null result comes back as a null ConnType.
        /// </summary>
        [Register("valueOf", "(Lanet/channel/strategy/ConnProtocol;)Lanet/channel/entity/ConnType;", "")]
        public static unsafe ConnType ValueOf(global::Anet.Channel.Strategy.ConnProtocol p0)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Lanet/channel/strategy/ConnProtocol;)Lanet/channel/entity/ConnType;", __args);
                return global::Java.Lang.Object.GetObject<ConnType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.entity']/class[@name='ConnType.TypeLevel']"
        [global::Android.Runtime.Register("anet/channel/entity/ConnType$TypeLevel", DoNotGenerateAcw = true)]
        public sealed class TypeLevel : global::Java.Lang.Enum
        {
            /// <summary>
            /// Separate lookup table for the nested Java class ConnType$TypeLevel, whose JNI name
            /// uses '$'.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("anet/channel/entity/ConnType$TypeLevel", typeof(TypeLevel));

            /// <summary>
            /// The enum's Java constant HTTP, read on each access. It has no setter because Java
            /// enum constants are final.
            /// </summary>
            [Register("HTTP")]
            public static TypeLevel Http
            {
                get
                {
                    var __v = _members.StaticFields.GetObjectValue("HTTP.Lanet/channel/entity/ConnType$TypeLevel;");
                    return global::Java.Lang.Object.GetObject<TypeLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the Java constant SPDY; ValueOf("SPDY") returns the same Java object.
            /// </summary>
            [Register("SPDY")]
            public static TypeLevel Spdy
            {
                get
                {
                    var __v = _members.StaticFields.GetObjectValue("SPDY.Lanet/channel/entity/ConnType$TypeLevel;");
                    return global::Java.Lang.Object.GetObject<TypeLevel>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so only this assembly's runtime paths create TypeLevel wrappers, always
            /// around existing Java enum objects.
            /// </summary>
            internal TypeLevel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("valueOf", "(Ljava/lang/String;)Lanet/channel/entity/ConnType$TypeLevel;", "")]
            public static unsafe TypeLevel ValueOf(string p0)
            {
                // Creates a Java string as a local reference and deletes it in finally after the
                // call, so it does not accumulate even when valueOf throws. A name that matches no
                // constant makes Java throw, and the caller sees that as an exception.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lanet/channel/entity/ConnType$TypeLevel;", __args);
                    return global::Java.Lang.Object.GetObject<TypeLevel>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lanet/channel/entity/ConnType$TypeLevel;", "")]
            public static unsafe TypeLevel[] Values()
            {
                // Java's values() returns an array, which GetArray turns into a managed
                // TypeLevel[] while taking over the returned local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lanet/channel/entity/ConnType$TypeLevel;", null);
                return (TypeLevel[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(TypeLevel));
            }
        }
    }
}
