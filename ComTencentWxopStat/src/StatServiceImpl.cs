/*
 * Exposes the static methods of one Java class to C# through JNI, plus a constructor that creates
 * a Java instance. Each static method packs its arguments into a stack-allocated JniArgumentValue
 * buffer in the order of the JNI signature, then invokes the Java method that the shared _members
 * table resolves from a "name.signature" key. Strings, string arrays and dictionaries are first
 * turned into Java local references, which the finally block deletes after the call. Managed peers
 * whose raw handles went into the buffer are kept alive until that point. The only managed-side
 * state is _members; any other state lives on the Java side.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.OS;

namespace Com.Tencent.Wxop.Stat
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java-callable wrapper class is produced for this type. The
	/// Register name binds it to an existing Java class, so the runtime can map Java instances of
	/// that class onto this managed type. The JNI class name here must match the one given to
	/// _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/wxop/stat/StatServiceImpl", DoNotGenerateAcw=true)]
	public class StatServiceImpl : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle, read from the peer type held by _members. The handle belongs to
		/// _members; callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared per-type member table, so the Java.Lang.Object base resolves
			// members against this Java class rather than its own.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Tells the Java.Lang.Object base which Java class this binding stands for. It comes
			// from the same _members table as class_ref, so the two always agree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass; both are read from _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer value decides whether
		/// this wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected StatServiceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, built by the static initializer before any static member above or
		/// below can read it. Every "__id" key in this class is looked up against the Java class
		/// named here, so a typo in either the class name or a key fails at call time, not at
		/// compile time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/tencent/wxop/stat/StatServiceImpl", typeof (StatServiceImpl));

		[Register (".ctor", "()V", "")]
		public unsafe StatServiceImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the runtime activates this object for an existing
			// Java instance; creating a second Java object would then orphan the first.
			if (Handle != IntPtr.Zero)
				return;
			// Passing "GetType()" lets the runtime tell a plain StatServiceImpl from a managed
			// subclass being constructed. It returns a new local reference to the Java object.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to this wrapper, which takes ownership of
			// it; the reference must not be deleted here afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object created above. This must come
			// after SetHandle so that the wrapper is already registered when Java code runs.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("commitEvents", "(Landroid/content/Context;I)V", "")]
		public static unsafe void CommitEvents (global::Android.Content.Context p0, int p1)
		{
			// Lookup key in "name.signature" form for the Java static commitEvents(Context, int).
			// It must match the Register attribute exactly.
			const string __id = "commitEvents.(Landroid/content/Context;I)V";
			try {
				// Two slots, one per Java parameter, allocated on the stack. This avoids a heap
				// allocation, and the buffer disappears when the method returns.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null context becomes IntPtr.Zero, which Java receives as null. Otherwise only
				// the peer's raw handle is copied, not a new reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The int goes to Java by value as a JNI int; any Int32 value, including negatives
				// and zero, passes through unchanged.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The buffer holds only raw handles, which the garbage collector cannot see.
				// KeepAlive keeps p0, and with it its handle, valid until the Java call has
				// returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("flushDataToDB", "(Landroid/content/Context;)V", "")]
		public static unsafe void FlushDataToDB (global::Android.Content.Context p0)
		{
			// Key for flushDataToDB(Context); the single context handle is the whole argument
			// list.
			const string __id = "flushDataToDB.(Landroid/content/Context;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The same null-to-IntPtr.Zero mapping as every other object argument in this
				// class.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("getCommonKeyValueForKVEvent", "(Ljava/lang/String;)Ljava/util/Properties;", "")]
		public static unsafe global::Java.Util.Properties GetCommonKeyValueForKVEvent (string p0)
		{
			// Returns a Java Properties object, so it uses InvokeObjectMethod rather than the void
			// call.
			const string __id = "getCommonKeyValueForKVEvent.(Ljava/lang/String;)Ljava/util/Properties;";
		// The managed string becomes a new Java string local reference. It is created before the
		// try block, so the finally block deletes only a reference that actually exists.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// __rm is a local reference to the returned Java object; it may be null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the returned wrapper take over __rm's local reference, so
				// nothing is leaked and nothing is deleted twice. A null Java result yields a null
				// managed result.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Properties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string made from p0. No KeepAlive is needed here because no
				// managed peer's handle was put in the buffer.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("getContext", "(Landroid/content/Context;)Landroid/content/Context;", "")]
		public static unsafe global::Android.Content.Context GetContext (global::Android.Content.Context p0)
		{
			// Key for getContext(Context) returning a Context; the object result is wrapped the
			// same way as in GetCommonKeyValueForKVEvent.
			const string __id = "getContext.(Landroid/content/Context;)Landroid/content/Context;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Context wrapper takes over the JNI local reference; a null result
				// from Java maps to null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("onLowMemory", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnLowMemory (global::Android.Content.Context p0)
		{
			// Key for onLowMemory(Context); a single handle argument, marshalled like
			// FlushDataToDB.
			const string __id = "onLowMemory.(Landroid/content/Context;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("onPause", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnPause (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p1)
		{
			// Key for onPause(Context, StatSpecifyReportedInfo). Either argument may be null and
			// is then passed to Java as null.
			const string __id = "onPause.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The cast to Java.Lang.Object reads the JNI handle of the bound
				// StatSpecifyReportedInfo peer.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				// Both peers stay alive until the call returns, because only their raw handles are
				// in the buffer.
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("onResume", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnResume (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p1)
		{
			// Key for onResume. Its marshalling is identical to OnPause; only the Java method
			// differs.
			const string __id = "onResume.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("onStop", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnStop (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p1)
		{
			// Key for onStop; the same two-handle layout as OnPause and OnResume.
			const string __id = "onStop.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("reportAccount", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAccount;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportAccount (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatAccount p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportAccount(Context, StatAccount, StatSpecifyReportedInfo): three object
			// handles, so three buffer slots and three KeepAlive calls.
			const string __id = "reportAccount.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAccount;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("reportAppMonitorStat", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAppMonitor;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportAppMonitorStat (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatAppMonitor p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportAppMonitorStat; it marshals three object handles exactly as
			// ReportAccount does.
			const string __id = "reportAppMonitorStat.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAppMonitor;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("reportError", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportError (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportError(Context, String, StatSpecifyReportedInfo). The string argument
			// needs its own Java string rather than a peer handle.
			const string __id = "reportError.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		// Local reference for the Java copy of p1, deleted in the finally block.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string's local reference is deleted, while p1 itself needs no KeepAlive
				// because Java never saw a handle owned by it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("reportException", "(Landroid/content/Context;Ljava/lang/Throwable;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportException (global::Android.Content.Context p0, global::Java.Lang.Throwable p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportException(Context, Throwable, StatSpecifyReportedInfo).
			const string __id = "reportException.(Landroid/content/Context;Ljava/lang/Throwable;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Throwable is already a Java.Lang.Object wrapper, so its handle is read directly
				// without the cast the other arguments use.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				// The Throwable's handle sits in the buffer, so the Throwable is kept alive like
				// the other two peers.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("reportGameUser", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatGameUser;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportGameUser (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatGameUser p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportGameUser; three object handles, marshalled like ReportAccount.
			const string __id = "reportGameUser.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatGameUser;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("reportQQ", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportQQ (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for reportQQ(Context, String, StatSpecifyReportedInfo); the string is marshalled
			// as in ReportError.
			const string __id = "reportQQ.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("setCommonKeyValueForKVEvent", "(Ljava/lang/String;Ljava/util/Properties;)V", "")]
		public static unsafe void SetCommonKeyValueForKVEvent (string p0, global::Java.Util.Properties p1)
		{
			// Key for setCommonKeyValueForKVEvent(String, Properties). Its String argument matches
			// the one accepted by GetCommonKeyValueForKVEvent.
			const string __id = "setCommonKeyValueForKVEvent.(Ljava/lang/String;Ljava/util/Properties;)V";
		// The string argument comes first here, so its Java string takes slot 0.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Only the Properties peer needs KeepAlive; the string's reference was released in
				// the line above.
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("setContext", "(Landroid/content/Context;)V", "")]
		public static unsafe void SetContext (global::Android.Content.Context p0)
		{
			// Key for setContext(Context); a single handle, marshalled like FlushDataToDB.
			const string __id = "setContext.(Landroid/content/Context;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("setEnvAttributes", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public static unsafe void SetEnvAttributes (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, string> p1)
		{
			// Key for setEnvAttributes(Context, Map). The managed dictionary must become a
			// java.util.Map before the call.
			const string __id = "setEnvAttributes.(Landroid/content/Context;Ljava/util/Map;)V";
		// Converts the IDictionary<string, string> into a local JNI reference to a Java map. It is
		// created before the try block so that the finally block can release it.
		IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Releases the map reference; p1 is also kept alive until after this deletion,
				// because the conversion may draw on it.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("startNewSession", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void StartNewSession (global::Android.Content.Context p0, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p1)
		{
			// Key for startNewSession; two handles, the same layout as OnPause.
			const string __id = "startNewSession.(Landroid/content/Context;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		[Register ("startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)Z", "")]
		public static unsafe bool StartStatService (global::Android.Content.Context p0, string p1, string p2, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p3)
		{
			// Key for startStatService, the only method here with a Java boolean result (signature
			// ending "Z"). Two strings and two peers form four slots in signature order.
			const string __id = "startStatService.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)Z";
		// Both Java strings are made before the try block. If the second NewString throws, the
		// first reference is not deleted by this method.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// InvokeBooleanMethod returns the Java boolean directly as a C# bool, with no
				// wrapper or reference to release.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Each string's local reference is deleted; the order of these deletions does not
				// matter.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("stopSession", "()V", "")]
		public static unsafe void StopSession ()
		{
			// Key for stopSession(). With no parameters there is no buffer and nothing to release,
			// hence no try/finally.
			const string __id = "stopSession.()V";
				// A null argument pointer is passed because the signature "()V" takes no
				// arguments.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

		[Register ("testSpeed", "(Landroid/content/Context;)V", "")]
		public static unsafe void TestSpeed (global::Android.Content.Context p0)
		{
			// Key for the one-argument testSpeed(Context). The overload below shares the Java name
			// but has a different signature and therefore a separate key.
			const string __id = "testSpeed.(Landroid/content/Context;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("testSpeed", "(Landroid/content/Context;Ljava/util/Map;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TestSpeed (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for testSpeed(Context, Map, StatSpecifyReportedInfo). The map's values are Java
			// Integer objects, not C# ints.
			const string __id = "testSpeed.(Landroid/content/Context;Ljava/util/Map;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		// Converts the dictionary into a Java map local reference. Keys are strings and values are
		// Java.Lang.Integer, matching the generic arguments.
		IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Releases the map reference before the peers are released by KeepAlive, so all
				// three stay valid through the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackBeginPage (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for trackBeginPage(Context, String, StatSpecifyReportedInfo); string marshalling
			// as in ReportError.
			const string __id = "trackBeginPage.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		[Register ("trackCustomBeginEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomBeginEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			// Key for trackCustomBeginEvent. The trailing "[Ljava/lang/String;" is a Java String
			// array fed from the C# params array.
			const string __id = "trackCustomBeginEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		// Builds a Java String[] local reference from p3. Calling TrackCustomBeginEvent(ctx, "e",
		// info) with no extra arguments makes p3 an empty C# array, so a zero-length Java array is
		// passed, not null.
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Cleanup runs only when p3 is non-null, that is, when the caller passed an
				// explicit array or used params.
				if (p3 != null) {
					// Copies the Java array's elements back into p3, so any element Java replaced
					// during the call is visible to the caller. This must happen before the
					// reference is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Key for trackCustomBeginKVEvent(Context, String, Properties, StatSpecifyReportedInfo).
		/// It has no array argument, so only the string needs deleting.
		/// </summary>
		[Register ("trackCustomBeginKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomBeginKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p3)
		{
			const string __id = "trackCustomBeginKVEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees the event-name string, then keeps both the Properties and info peers alive
				// through the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackCustomEndEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomEndEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			// Key for trackCustomEndEvent. Its marshalling, including the array copy-back, mirrors
			// TrackCustomBeginEvent.
			const string __id = "trackCustomEndEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p3 != null) {
					// As in TrackCustomBeginEvent, the copy-back runs before the array reference
					// is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackCustomEndKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomEndKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p3)
		{
			// Key for trackCustomEndKVEvent; it is laid out like TrackCustomBeginKVEvent.
			const string __id = "trackCustomEndKVEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			// Key for trackCustomEvent: a string name, an info peer, and a params string array
			// converted to a Java String[].
			const string __id = "trackCustomEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p3 != null) {
					// Copies elements back from the Java array into p3 before that array's local
					// reference is freed.
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p3)
		{
			// Key for trackCustomKVEvent; four slots, one string and three object handles.
			const string __id = "trackCustomKVEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackCustomKVTimeIntervalEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;ILcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomKVTimeIntervalEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, int p3, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p4)
		{
			// Key for trackCustomKVTimeIntervalEvent. The int sits between the Properties and the
			// info object, so slot order follows the signature, not the grouping of types.
			const string __id = "trackCustomKVTimeIntervalEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;ILcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Slot 3 holds the int by value; it owns no reference, so it needs neither
				// deletion nor KeepAlive.
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
				// p4 is the info peer in this method; keeping p3 alive would be meaningless
				// because it is an int.
				global::System.GC.KeepAlive (p4);
			}
		}

		[Register ("trackCustomTimeIntervalEvent", "(Landroid/content/Context;ILjava/lang/String;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomTimeIntervalEvent (global::Android.Content.Context p0, int p1, string p2, params string[] p3)
		{
			// Key for trackCustomTimeIntervalEvent. The int comes second here, before the string,
			// and there is no info argument.
			const string __id = "trackCustomTimeIntervalEvent.(Landroid/content/Context;ILjava/lang/String;[Ljava/lang/String;)V";
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Slot 1 is the int; passing it in slot 2 instead would not match the JNI
				// signature the key names.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// p3 comes from params, so it is non-null unless the caller passes null
				// explicitly, and only then is the array step skipped.
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p3);
			}
		}

		[Register ("trackEndPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackEndPage (global::Android.Content.Context p0, string p1, global::Com.Tencent.Wxop.Stat.StatSpecifyReportedInfo p2)
		{
			// Key for trackEndPage(Context, String, StatSpecifyReportedInfo), marshalled like
			// TrackBeginPage.
			const string __id = "trackEndPage.(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;)V";
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the page-name string reference, then keeps the context and info peers
				// alive until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}
	}
}
