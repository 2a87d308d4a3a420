/*
 * Exposes the static helpers of the Java class anet/channel/util/HttpHelper to C#. They take
 * header maps, a request, a URL or a path string, and return booleans, numbers, strings, maps or
 * lists. Each wrapper follows the same steps: it converts its arguments to JNI references and
 * packs them into a stack-allocated argument array. It then invokes the Java method through the
 * shared _members table by name and signature and converts the result back. Temporary references
 * are released in a finally block, so they are freed even when the Java call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Util {
	[global::Android.Runtime.Register ("anet/channel/util/HttpHelper", DoNotGenerateAcw=true)]
	public class HttpHelper : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for anet/channel/util/HttpHelper, read from the same peer-members
		/// table that every method below uses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static table so the base Java.Lang.Object machinery resolves members against
		/// this Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both name this binding's own Java class and managed
		/// type; the base object compares against them to tell this type apart from managed
		/// subclasses.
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
		/// reference or leaves it with the caller.
		/// </summary>
		protected HttpHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HttpHelper () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this object around an existing Java
			// instance, and in that case a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for the runtime type, SetHandle
				// takes ownership of its local reference, then FinishCreateInstance runs the
				// constructor; both calls must use the same "()V" signature.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared lookup table for the Java class; every wrapper here resolves and caches its
		/// method ID through it, keyed by the name-plus-signature string in its __id, which must
		/// match the Java declaration exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("anet/channel/util/HttpHelper", typeof (HttpHelper));

		[global::Android.Runtime.Register ("checkRedirect", "(Lanet/channel/request/Request;I)Z", "")]
		public static unsafe bool CheckRedirect (global::Anet.Channel.Request.Request p0, int p1)
		{
			const string __id = "checkRedirect.(Lanet/channel/request/Request;I)Z";
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null request is sent as IntPtr.Zero, which Java sees as null; otherwise only
				// the existing handle is passed, so no reference is created or deleted here.
				__a [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__a [1] = new global::Java.Interop.JniArgumentValue (p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __a);
				return __rm;
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle cannot be released
				// by finalization while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("cloneMap", "(Ljava/util/Map;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> CloneMap (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0)
		{
			const string __id = "cloneMap.(Ljava/util/Map;)Ljava/util/Map;";
			// Converts p0 into a local java.util.Map reference that exists only for this call and
			// is deleted in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// TransferLocalRef hands the returned reference to the new wrapper, which is why
				// finally deletes only native_p0 and never __rm.
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("getHeaderFieldByKey", "(Ljava/util/Map;Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<string> GetHeaderFieldByKey (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0, string? p1)
		{
			const string __id = "getHeaderFieldByKey.(Ljava/util/Map;Ljava/lang/String;)Ljava/util/List;";
			// Both the map and the key become local references before the try, so finally can
			// delete both whichever way the Java call ends.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [2];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// Wraps the returned java.util.List as an IList<string>, taking over its local
				// reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("getSingleHeaderFieldByKey", "(Ljava/util/Map;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetSingleHeaderFieldByKey (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0, string? p1)
		{
			const string __id = "getSingleHeaderFieldByKey.(Ljava/util/Map;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [2];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				// The result is a single Java string; GetString converts it and, with
				// TransferLocalRef, also releases the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("parseContentLength", "(Ljava/util/Map;)I", "")]
		public static unsafe int ParseContentLength (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0)
		{
			const string __id = "parseContentLength.(Ljava/util/Map;)I";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// The Java int comes back as is; only the map argument needs freeing afterwards.
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __a);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("parseServerRT", "(Ljava/util/Map;)J", "")]
		public static unsafe long ParseServerRT (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0)
		{
			const string __id = "parseServerRT.(Ljava/util/Map;)J";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Same path as ParseContentLength, but the Java method returns a long, read with
				// InvokeInt64Method.
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, __a);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("parseStatusCode", "(Ljava/util/Map;)I", "")]
		public static unsafe int ParseStatusCode (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0)
		{
			const string __id = "parseStatusCode.(Ljava/util/Map;)I";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Same shape as ParseContentLength: one map argument, Java int result returned
				// unchanged.
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, __a);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("removeHeaderFiledByKey", "(Ljava/util/Map;Ljava/lang/String;)V", "")]
		public static unsafe void RemoveHeaderFiledByKey (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p0, string? p1)
		{
			const string __id = "removeHeaderFiledByKey.(Ljava/util/Map;Ljava/lang/String;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [2];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__a [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Nothing is returned; any effect is whatever the Java method does to the map it
				// receives through native_p0.
				_members.StaticMethods.InvokeVoidMethod (__id, __a);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("trySolveFileExtFromURL", "(Ljava/net/URL;)Ljava/lang/String;", "")]
		public static unsafe string TrySolveFileExtFromURL (global::Java.Net.URL? p0)
		{
			const string __id = "trySolveFileExtFromURL.(Ljava/net/URL;)Ljava/lang/String;";
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Passes the URL's existing handle, or a Java null; p0 is kept alive in finally
				// because only its handle crosses into Java.
				__a [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("trySolveFileExtFromUrlPath", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string TrySolveFileExtFromUrlPath (string? p0)
		{
			const string __id = "trySolveFileExtFromUrlPath.(Ljava/lang/String;)Ljava/lang/String;";
			// Unlike the URL overload, the argument here is a fresh Java string created by this
			// method, so it is deleted in finally and there is no managed peer to keep alive.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
