using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Util
{
    /// <summary>
    /// A constant for HttpConstant
    /// </summary>
    [global::Android.Runtime.Register ("anet/channel/util/HttpConstant", DoNotGenerateAcw=true)]
    public partial class HttpConstant : global::Java.Lang.Object {
        /// <summary>
        /// A constant for ACCEPT_ENCODING
        /// </summary>
        [Register ("ACCEPT_ENCODING")]
        public const string AcceptEncoding = "Accept-Encoding";
        /// <summary>
        /// A constant for AUTHORIZATION
        /// </summary>
        [Register ("AUTHORIZATION")]
        public const string Authorization = "Authorization";
        /// <summary>
        /// A constant for CACHE_CONTROL
        /// </summary>
        [Register ("CACHE_CONTROL")]
        public const string CacheControl = "Cache-Control";
        /// <summary>
        /// A constant for CONTENT_ENCODING
        /// </summary>
        [Register ("CONTENT_ENCODING")]
        public const string ContentEncoding = "Content-Encoding";
        /// <summary>
        /// A constant for CONTENT_LENGTH
        /// </summary>
        [Register ("CONTENT_LENGTH")]
        public const string ContentLength = "Content-Length";
        /// <summary>
        /// A constant for CONTENT_TYPE
        /// </summary>
        [Register ("CONTENT_TYPE")]
        public const string ContentType = "Content-Type";
        /// <summary>
        /// A constant for COOKIE
        /// </summary>
        [Register ("COOKIE")]
        public const string Cookie = "Cookie";
        /// <summary>
        /// A constant for F_REFER
        /// </summary>
        [Register ("F_REFER")]
        public const string FRefer = "f-refer";
        /// <summary>
        /// A constant for GZIP
        /// </summary>
        [Register ("GZIP")]
        public const string Gzip = "gzip";
        /// <summary>
        /// A constant for HOST
        /// </summary>
        [Register ("HOST")]
        public const string Host = "Host";
        /// <summary>
        /// A constant for HTTP
        /// </summary>
        [Register ("HTTP")]
        public const string Http = "http";
        /// <summary>
        /// A constant for HTTPS
        /// </summary>
        [Register ("HTTPS")]
        public const string Https = "https";
        /// <summary>
        /// A constant for LOCATION
        /// </summary>
        [Register ("LOCATION")]
        public const string Location = "Location";
        /// <summary>
        /// A constant for MAX_REDIRECT_TIMES
        /// </summary>
        [Register ("MAX_REDIRECT_TIMES")]
        public const int MaxRedirectTimes = 10;
        /// <summary>
        /// A constant for SCHEME_SPLIT
        /// </summary>
        [Register ("SCHEME_SPLIT")]
        public const string SchemeSplit = "://";
        /// <summary>
        /// A constant for SC_NOT_MODIFIED
        /// </summary>
        [Register ("SC_NOT_MODIFIED")]
        public const int ScNotModified = 304;
        /// <summary>
        /// A constant for SC_OK
        /// </summary>
        [Register ("SC_OK")]
        public const int ScOk = 200;
        /// <summary>
        /// A constant for SC_PARTIAL_CONTENT
        /// </summary>
        [Register ("SC_PARTIAL_CONTENT")]
        public const int ScPartialContent = 206;
        /// <summary>
        /// A constant for SC_REQUESTED_RANGE_NOT_SATISFIABLE
        /// </summary>
        [Register ("SC_REQUESTED_RANGE_NOT_SATISFIABLE")]
        public const int ScRequestedRangeNotSatisfiable = 416;
        /// <summary>
        /// A constant for SERVER_RT
        /// </summary>
        [Register ("SERVER_RT")]
        public const string ServerRt = "s-rt";
        /// <summary>
        /// A constant for SET_COOKIE
        /// </summary>
        [Register ("SET_COOKIE")]
        public const string SetCookie = "Set-Cookie";
        /// <summary>
        /// A constant for SET_COOKIE2
        /// </summary>
        [Register ("SET_COOKIE2")]
        public const string SetCookie2 = "Set-Cookie2";
        /// <summary>
        /// A constant for STATUS
        /// </summary>
        [Register ("STATUS")]
        public const string Status = ":status";
        /// <summary>
        /// A constant for SUCCESS
        /// </summary>
        [Register ("SUCCESS")]
        public const string Success = "SUCCESS";
        /// <summary>
        /// A constant for X_HOST_CNAME
        /// </summary>
        [Register ("X_HOST_CNAME")]
        public const string XHostCname = "x-host-cname";
        /// <summary>
        /// A constant for X_ONLINE_HOST
        /// </summary>
        [Register ("X_ONLINE_HOST")]
        public const string XOnlineHost = "x-online-host";
        /// <summary>
        /// A constant for X_PROTOCOL
        /// </summary>
        [Register ("X_PROTOCOL")]
        public const string XProtocol = "x-protocol";
        /// <summary>
        /// A constant for X_PV
        /// </summary>
        [Register ("X_PV")]
        public const string XPv = "x-pv";
        /// <summary>
        /// A constant for X_SWITCH_UNIT
        /// </summary>
        [Register ("X_SWITCH_UNIT")]
        public const string XSwitchUnit = "x-switch-unit";
        /// <summary>
        /// JNI handle of anet/channel/util/HttpConstant, read from _members so every use shares one
        /// class reference.
        /// </summary>
        internal static IntPtr 
            class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the binding runtime the member table for this class; the attributes hide it from
        /// the debugger and from code completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, names the Java class and managed type this wrapper binds, which the
        /// runtime uses to tell calls on this exact type from calls on a managed subclass.
        /// </summary>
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
        /// Wraps a Java object that already exists; transfer states whether the wrapper takes over
        /// the JNI reference.
        /// </summary>
        protected HttpConstant (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Must name the same Java class as the Register attribute, otherwise member lookups fail
        /// at run time. The constants above are C# compile-time literals and need no lookup.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("anet/channel/util/HttpConstant", typeof (HttpConstant));
        [Register (".ctor", "()V", "")]
        [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public unsafe HttpConstant () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skip creation when the Java side already made the object and this managed peer is
            // only being attached, so no second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            // Create the Java object, hand its local reference to this wrapper, then run the
            // no-argument Java constructor; SetHandle has to come before FinishCreateInstance,
            // which acts on this.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }
    }
}
