/*
 * Wraps the Java class anet/channel/util/HttpUrl so C# code can parse a string into it and read
 * its scheme, host, port, path and string forms. It can also change the scheme or the IP and port,
 * lock the scheme, and convert the value to java.net.URL. Calls run in two directions. Outbound,
 * each public member invokes the Java method through the shared _members table, converting strings
 * and objects to and from JNI references. Inbound, each virtual member is paired with a cb_ field,
 * a Get...Handler that builds the delegate once, and an n_ method that Java calls when a managed
 * subclass overrides that member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Util {
	[global::Android.Runtime.Register ("anet/channel/util/HttpUrl", DoNotGenerateAcw=true)]
	public class HttpUrl : global::Java.Lang.Object {

		/// <summary>
		/// Cached delegate for the isSchemeLocked callback; null until the handler below first
		/// runs, then reused on every later lookup.
		/// </summary>
		static Delegate cb_isSchemeLocked;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on IsSchemeLocked, so the runtime
		/// calls it when binding the native method for a managed subclass; CreateDelegate wraps
		/// n_IsSchemeLocked for calls coming from Java.
		/// </summary>
		static Delegate GetIsSchemeLockedHandler ()
		{
			if (cb_isSchemeLocked == null)
				cb_isSchemeLocked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSchemeLocked);
			return cb_isSchemeLocked;
		}

		/// <summary>
		/// Entry point from Java: native__this is looked up with DoNotTransfer because the
		/// reference belongs to the Java caller, and reading the virtual property reaches any C#
		/// override.
		/// </summary>
		static bool n_IsSchemeLocked (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSchemeLocked;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy-delegate pattern as cb_isSchemeLocked, for getPort.
		/// </summary>
		static Delegate cb_getPort;
#pragma warning disable 0169
		static Delegate GetGetPortHandler ()
		{
			if (cb_getPort == null)
				cb_getPort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPort);
			return cb_getPort;
		}

		/// <summary>
		/// The managed Port value goes back to Java directly; primitives need no reference
		/// conversion.
		/// </summary>
		static int n_GetPort (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Port;
		}
#pragma warning restore 0169

		static Delegate cb_containsNonDefaultPort;
#pragma warning disable 0169
		static Delegate GetContainsNonDefaultPortHandler ()
		{
			if (cb_containsNonDefaultPort == null)
				cb_containsNonDefaultPort = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ContainsNonDefaultPort);
			return cb_containsNonDefaultPort;
		}

		/// <summary>
		/// The bool from ContainsNonDefaultPort passes straight back to Java.
		/// </summary>
		static bool n_ContainsNonDefaultPort (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContainsNonDefaultPort ();
		}
#pragma warning restore 0169

		static Delegate cb_downgradeSchemeAndLock;
#pragma warning disable 0169
		static Delegate GetDowngradeSchemeAndLockHandler ()
		{
			if (cb_downgradeSchemeAndLock == null)
				cb_downgradeSchemeAndLock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DowngradeSchemeAndLock);
			return cb_downgradeSchemeAndLock;
		}

		/// <summary>
		/// Void callback: only the call is forwarded, and nothing is converted back.
		/// </summary>
		static void n_DowngradeSchemeAndLock (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DowngradeSchemeAndLock ();
		}
#pragma warning restore 0169

		static Delegate cb_host;
#pragma warning disable 0169
		static Delegate GetHostHandler ()
		{
			if (cb_host == null)
				cb_host = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Host);
			return cb_host;
		}

		/// <summary>
		/// String results return as a new local reference from NewString; Java receives it as the
		/// method's return value, and JNI frees local references when the native call returns.
		/// </summary>
		static IntPtr n_Host (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Host ());
		}
#pragma warning restore 0169

		static Delegate cb_lockScheme;
#pragma warning disable 0169
		static Delegate GetLockSchemeHandler ()
		{
			if (cb_lockScheme == null)
				cb_lockScheme = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockScheme);
			return cb_lockScheme;
		}

		static void n_LockScheme (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LockScheme ();
		}
#pragma warning restore 0169

		static Delegate cb_path;
#pragma warning disable 0169
		static Delegate GetPathHandler ()
		{
			if (cb_path == null)
				cb_path = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Path);
			return cb_path;
		}

		/// <summary>
		/// Same string-return path as n_Host, for path.
		/// </summary>
		static IntPtr n_Path (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Path ());
		}
#pragma warning restore 0169

		static Delegate cb_replaceIpAndPort_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetReplaceIpAndPort_Ljava_lang_String_IHandler ()
		{
			if (cb_replaceIpAndPort_Ljava_lang_String_I == null)
				cb_replaceIpAndPort_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ReplaceIpAndPort_Ljava_lang_String_I);
			return cb_replaceIpAndPort_Ljava_lang_String_I;
		}

		/// <summary>
		/// The incoming Java string is read with DoNotTransfer, leaving the caller's reference
		/// intact, and the int arrives as a plain value.
		/// </summary>
		static void n_ReplaceIpAndPort_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReplaceIpAndPort (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_scheme;
#pragma warning disable 0169
		static Delegate GetSchemeHandler ()
		{
			if (cb_scheme == null)
				cb_scheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Scheme);
			return cb_scheme;
		}

		/// <summary>
		/// Same string-return path as n_Host, for scheme.
		/// </summary>
		static IntPtr n_Scheme (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Scheme ());
		}
#pragma warning restore 0169

		static Delegate cb_setScheme_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetScheme_Ljava_lang_String_Handler ()
		{
			if (cb_setScheme_Ljava_lang_String_ == null)
				cb_setScheme_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScheme_Ljava_lang_String_);
			return cb_setScheme_Ljava_lang_String_;
		}

		/// <summary>
		/// The new scheme arrives as a borrowed Java string reference and is converted to a C#
		/// string before being forwarded to SetScheme.
		/// </summary>
		static void n_SetScheme_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetScheme (p0);
		}
#pragma warning restore 0169

		static Delegate cb_simpleUrlString;
#pragma warning disable 0169
		static Delegate GetSimpleUrlStringHandler ()
		{
			if (cb_simpleUrlString == null)
				cb_simpleUrlString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SimpleUrlString);
			return cb_simpleUrlString;
		}

		/// <summary>
		/// Same string-return path as n_Host, for simpleUrlString.
		/// </summary>
		static IntPtr n_SimpleUrlString (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SimpleUrlString ());
		}
#pragma warning restore 0169

		static Delegate cb_toURL;
#pragma warning disable 0169
		static Delegate GetToURLHandler ()
		{
			if (cb_toURL == null)
				cb_toURL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToURL);
			return cb_toURL;
		}

		/// <summary>
		/// Uses ToLocalJniHandle rather than NewString because the result is a Java object, not a
		/// string.
		/// </summary>
		static IntPtr n_ToURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ToURL ());
		}
#pragma warning restore 0169

		static Delegate cb_urlString;
#pragma warning disable 0169
		static Delegate GetUrlStringHandler ()
		{
			if (cb_urlString == null)
				cb_urlString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_UrlString);
			return cb_urlString;
		}

		/// <summary>
		/// Same string-return path as n_Host, for urlString.
		/// </summary>
		static IntPtr n_UrlString (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Util.HttpUrl __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlString ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Peer-member table shared by every outbound call in this class; each __id string is both
		/// its cache key and the JNI lookup name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/util/HttpUrl", typeof (HttpUrl));

		/// <summary>
		/// Raw JNI class handle for anet/channel/util/HttpUrl, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static table so the base object resolves members against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's own Java class and managed type,
		/// which the base object uses to tell this type apart from managed subclasses.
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected HttpUrl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java HttpUrl from another instance, passing p0's handle or a Java null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lanet/channel/util/HttpUrl;)V", "")]
		public unsafe HttpUrl (global::Anet.Channel.Util.HttpUrl? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the runtime creates this wrapper around an existing
			// Java instance, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates, SetHandle takes ownership of the new reference,
				// and FinishCreateInstance runs the Java constructor; both calls must use the same
				// signature and argument array.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Lanet/channel/util/HttpUrl;)V", GetType (), __a);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lanet/channel/util/HttpUrl;)V", this, __a);
			} finally {
				// Keeps p0 alive until construction finishes, since only its handle was passed to
				// Java.
				GC.KeepAlive (p0);
			}
		}

		public virtual unsafe bool IsSchemeLocked {
			// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='isSchemeLocked' and count(parameter)=0]"
			[Register ("isSchemeLocked", "()Z", "GetIsSchemeLockedHandler")]
			get {
				// The virtual invoke runs isSchemeLocked on this object's Java instance; for a
				// managed subclass, the Java implementation is called non-virtually, so an
				// override that calls base does not loop back through n_IsSchemeLocked.
				const string __id = "isSchemeLocked.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe int Port {
			// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='getPort' and count(parameter)=0]"
			[Register ("getPort", "()I", "GetGetPortHandler")]
			get {
				// Java int result, with the same virtual-dispatch path as IsSchemeLocked.
				const string __id = "getPort.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='containsNonDefaultPort' and count(parameter)=0]"
		[Register ("containsNonDefaultPort", "()Z", "GetContainsNonDefaultPortHandler")]
		public virtual unsafe bool ContainsNonDefaultPort ()
		{
			// The boolean from containsNonDefaultPort is returned unchanged.
			const string __id = "containsNonDefaultPort.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='downgradeSchemeAndLock' and count(parameter)=0]"
		[Register ("downgradeSchemeAndLock", "()V", "GetDowngradeSchemeAndLockHandler")]
		public virtual unsafe void DowngradeSchemeAndLock ()
		{
			// Takes no arguments and returns nothing, so no references need freeing afterwards.
			const string __id = "downgradeSchemeAndLock.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='host' and count(parameter)=0]"
		[Register ("host", "()Ljava/lang/String;", "GetHostHandler")]
		public virtual unsafe string? Host ()
		{
			// GetString with TransferLocalRef converts the returned Java string and releases its
			// reference in the same step.
			const string __id = "host.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='lockScheme' and count(parameter)=0]"
		[Register ("lockScheme", "()V", "GetLockSchemeHandler")]
		public virtual unsafe void LockScheme ()
		{
			// Void call with no arguments, dispatched like the other virtual members.
			const string __id = "lockScheme.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Lanet/channel/util/HttpUrl;", "")]
		public static unsafe global::Anet.Channel.Util.HttpUrl? Parse (string? p0)
		{
			// Static factory: the input becomes a temporary Java string that is deleted in
			// finally.
			const string __id = "parse.(Ljava/lang/String;)Lanet/channel/util/HttpUrl;";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// GetObject wraps the returned Java object as HttpUrl and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Anet.Channel.Util.HttpUrl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='path' and count(parameter)=0]"
		[Register ("path", "()Ljava/lang/String;", "GetPathHandler")]
		public virtual unsafe string? Path ()
		{
			// Same string-result path as Host, for path.
			const string __id = "path.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='replaceIpAndPort' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("replaceIpAndPort", "(Ljava/lang/String;I)V", "GetReplaceIpAndPort_Ljava_lang_String_IHandler")]
		public virtual unsafe void ReplaceIpAndPort (string? p0, int p1)
		{
			const string __id = "replaceIpAndPort.(Ljava/lang/String;I)V";
			// p0 becomes a Java string for this call only and is deleted in finally even if Java
			// throws; p1 crosses as a Java int.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __a = stackalloc JniArgumentValue [2];
				__a [0] = new JniArgumentValue (native_p0);
				__a [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='scheme' and count(parameter)=0]"
		[Register ("scheme", "()Ljava/lang/String;", "GetSchemeHandler")]
		public virtual unsafe string? Scheme ()
		{
			// Same string-result path as Host, for scheme.
			const string __id = "scheme.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='setScheme' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setScheme", "(Ljava/lang/String;)V", "GetSetScheme_Ljava_lang_String_Handler")]
		public virtual unsafe void SetScheme (string? p0)
		{
			const string __id = "setScheme.(Ljava/lang/String;)V";
			// Same temporary-string handling as ReplaceIpAndPort, with a single argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __a = stackalloc JniArgumentValue [1];
				__a [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __a);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='simpleUrlString' and count(parameter)=0]"
		[Register ("simpleUrlString", "()Ljava/lang/String;", "GetSimpleUrlStringHandler")]
		public virtual unsafe string? SimpleUrlString ()
		{
			// Same string-result path as Host, for simpleUrlString.
			const string __id = "simpleUrlString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='toURL' and count(parameter)=0]"
		[Register ("toURL", "()Ljava/net/URL;", "GetToURLHandler")]
		public virtual unsafe global::Java.Net.URL? ToURL ()
		{
			const string __id = "toURL.()Ljava/net/URL;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object as Java.Net.URL, taking ownership of its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Net.URL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.util']/class[@name='HttpUrl']/method[@name='urlString' and count(parameter)=0]"
		[Register ("urlString", "()Ljava/lang/String;", "GetUrlStringHandler")]
		public virtual unsafe string? UrlString ()
		{
			// Same string-result path as Host, for urlString.
			const string __id = "urlString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
