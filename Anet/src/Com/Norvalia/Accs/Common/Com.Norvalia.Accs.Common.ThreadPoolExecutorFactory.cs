/*
 * Gives managed code access to static Java methods that return scheduled thread pool executors and
 * that queue or delay Runnable work. Each static member forwards to its Java method through the
 * shared _members table. Managed arguments are converted into JNI values, and returned Java
 * objects are wrapped as managed peers. The peer plumbing and the constructor follow the same
 * pattern as other bound classes.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Norvalia.Accs.Common {
[global::Android.Runtime.Register ("com/norvalia/accs/common/ThreadPoolExecutorFactory", DoNotGenerateAcw=true)]
public class ThreadPoolExecutorFactory : global::Java.Lang.Object {

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/common/ThreadPoolExecutorFactory", typeof (ThreadPoolExecutorFactory));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected ThreadPoolExecutorFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[Register (".ctor", "()V", "")]
	public unsafe ThreadPoolExecutorFactory ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;
		const string __id = "()V";
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Each read calls the static Java getter again and wraps the returned object. Whether repeated
	/// reads yield the same executor is decided on the Java side. A null Java result becomes null
	/// here.
	/// </summary>
	public static unsafe global::Java.Util.Concurrent.ScheduledThreadPoolExecutor ScheduledExecutor {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='ThreadPoolExecutorFactory']/method[@name='getScheduledExecutor' and count(parameter)=0]"
		[Register ("getScheduledExecutor", "()Ljava/util/concurrent/ScheduledThreadPoolExecutor;", "")]
		get {
			// The key joins the Java method name with its JNI signature, and _members uses it to
			// find and cache the method.
			const string __id = "getScheduledExecutor.()Ljava/util/concurrent/ScheduledThreadPoolExecutor;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef lets the wrapper take over the local reference returned by the
			// call.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ScheduledThreadPoolExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Resolved and wrapped the same way as ScheduledExecutor, but through a separate Java getter,
	/// so its result should not be assumed to equal ScheduledExecutor.
	/// </summary>
	public static unsafe global::Java.Util.Concurrent.ScheduledThreadPoolExecutor SendScheduledExecutor {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='ThreadPoolExecutorFactory']/method[@name='getSendScheduledExecutor' and count(parameter)=0]"
		[Register ("getSendScheduledExecutor", "()Ljava/util/concurrent/ScheduledThreadPoolExecutor;", "")]
		get {
			const string __id = "getSendScheduledExecutor.()Ljava/util/concurrent/ScheduledThreadPoolExecutor;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ScheduledThreadPoolExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='ThreadPoolExecutorFactory']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
	[Register ("execute", "(Ljava/lang/Runnable;)V", "")]
	public static unsafe void Execute (global::Java.Lang.IRunnable? p0)
	{
		const string __id = "execute.(Ljava/lang/Runnable;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null runnable goes to Java as a null reference. A non-null value must be a
			// Java.Lang.Object, because the cast is needed to read its handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Keeps the managed peer alive until the Java call returns, so the garbage collector
			// cannot release its handle while Java still uses it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='ThreadPoolExecutorFactory']/method[@name='schedule' and count(parameter)=3 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='long'] and parameter[3][@type='java.util.concurrent.TimeUnit']]"
	[Register ("schedule", "(Ljava/lang/Runnable;JLjava/util/concurrent/TimeUnit;)Ljava/util/concurrent/ScheduledFuture;", "")]
	public static unsafe global::Java.Util.Concurrent.IScheduledFuture? Schedule (global::Java.Lang.IRunnable? p0, long p1, global::Java.Util.Concurrent.TimeUnit? p2)
	{
		const string __id = "schedule.(Ljava/lang/Runnable;JLjava/util/concurrent/TimeUnit;)Ljava/util/concurrent/ScheduledFuture;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The delay goes over as a JNI long without conversion, and its unit comes only from
			// p2.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The returned future is wrapped as a managed interface peer, so cancelling it or
			// waiting on it acts on the Java future.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IScheduledFuture> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both reference arguments are kept alive for the same reason as in Execute; the long
			// needs no such guard.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
		}
	}

}
}
