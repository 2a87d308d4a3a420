/*
 * Wraps a Java object that records request statistics. It exposes three of that object's fields,
 * four read-only values, and methods that log request start, end, success and failure plus
 * SaveSate. Instances come from the static GetInstance(Context). The managed side keeps no
 * per-instance state, so every field access and method call goes straight to the Java object
 * through the shared _members. Each member also has a static n_ entry point and a connector that
 * returns a cached delegate; together these let Java reach an override written in a managed
 * subclass.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Commonsdk.Statistics.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']"
	[global::Android.Runtime.Register ("com/umeng/commonsdk/statistics/internal/StatTracer", DoNotGenerateAcw=true)]
	public class StatTracer : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mFailedRequest']"
		[Register ("mFailedRequest")]
		public int MFailedRequest {
			// Reads and writes the Java int field through JNI on every access, with no managed
			// copy, so a read returns the current value and a write skips any Java method logic;
			// "I" is the JNI type code for int.
			get { return _members.InstanceFields.GetInt32Value ("mFailedRequest.I", this); }
			set { _members.InstanceFields.SetValue ("mFailedRequest.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mLastSuccessfulRequestTime']"
		[Register ("mLastSuccessfulRequestTime")]
		public long MLastSuccessfulRequestTime {
			// Same direct field access for a Java long, type code "J", so the full 64-bit value
			// passes through in both directions.
			get { return _members.InstanceFields.GetInt64Value ("mLastSuccessfulRequestTime.J", this); }
			set { _members.InstanceFields.SetValue ("mLastSuccessfulRequestTime.J", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/field[@name='mSuccessfulRequest']"
		[Register ("mSuccessfulRequest")]
		public int MSuccessfulRequest {
			// Java int field, type code "I"; like the other two fields it is not checked here, so
			// any int, including a negative one, is written as given.
			get { return _members.InstanceFields.GetInt32Value ("mSuccessfulRequest.I", this); }
			set { _members.InstanceFields.SetValue ("mSuccessfulRequest.I", this, value); }
		}
		/// <summary>
		/// JNI class handle looked up through _members; it is internal so other types in the
		/// assembly can reach it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One descriptor shared by every member; each passes a "name.signature" key, for example
		/// "logSuccessfulRequest.(Z)V", which names the Java method and says it takes one boolean
		/// and returns void.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/commonsdk/statistics/internal/StatTracer", typeof (StatTracer));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the declared class from _members rather than a per-instance runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, with transfer deciding whether this wrapper owns the JNI
		/// reference; since no public constructor exists, outside code obtains instances through
		/// GetInstance.
		/// </summary>
		protected StatTracer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached delegate, null until GetGetFirstActivateTimeHandler first runs.
		/// </summary>
		static Delegate cb_getFirstActivateTime;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on FirstActivateTime; it wraps
		/// n_GetFirstActivateTime in a delegate whose type matches two pointer arguments and a long
		/// result, creating it once and reusing it.
		/// </summary>
		static Delegate GetGetFirstActivateTimeHandler ()
		{
			if (cb_getFirstActivateTime == null)
				cb_getFirstActivateTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFirstActivateTime);
			return cb_getFirstActivateTime;
		}

		/// <summary>
		/// Called from Java: finds the managed object for native__this without taking ownership and
		/// returns its virtual FirstActivateTime, so Java receives a managed override's value when
		/// one exists.
		/// </summary>
		static long n_GetFirstActivateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstActivateTime;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getFirstActivateTime' and count(parameter)=0]"
		public virtual unsafe long FirstActivateTime {
			// "()J" means no arguments and a long result; the third argument names the connector
			// method above.
			[Register ("getFirstActivateTime", "()J", "GetGetFirstActivateTimeHandler")]
			get {
				const string __id = "getFirstActivateTime.()J";
				try {
					// A null argument pointer is passed because the Java method takes no
					// parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isFirstRequest;
#pragma warning disable 0169
		/// <summary>
		/// Connector for IsFirstRequest; its delegate type matches two pointer arguments and a
		/// boolean result.
		/// </summary>
		static Delegate GetIsFirstRequestHandler ()
		{
			if (cb_isFirstRequest == null)
				cb_isFirstRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstRequest);
			return cb_isFirstRequest;
		}

		static bool n_IsFirstRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value goes back to Java as its boolean return value.
			return __this.IsFirstRequest;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='isFirstRequest' and count(parameter)=0]"
		public virtual unsafe bool IsFirstRequest {
			[Register ("isFirstRequest", "()Z", "GetIsFirstRequestHandler")]
			get {
				const string __id = "isFirstRequest.()Z";
				try {
					// Calls isFirstRequest, signature ()Z, and returns the Java boolean unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLastReqTime;
#pragma warning disable 0169
		/// <summary>
		/// Connector for LastReqTime, built once and then kept in cb_getLastReqTime.
		/// </summary>
		static Delegate GetGetLastReqTimeHandler ()
		{
			if (cb_getLastReqTime == null)
				cb_getLastReqTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastReqTime);
			return cb_getLastReqTime;
		}

		static long n_GetLastReqTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastReqTime;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getLastReqTime' and count(parameter)=0]"
		public virtual unsafe long LastReqTime {
			[Register ("getLastReqTime", "()J", "GetGetLastReqTimeHandler")]
			get {
				const string __id = "getLastReqTime.()J";
				try {
					// The Java long from getLastReqTime is returned unchanged; no conversion or
					// range check happens on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLastRequestLatency;
#pragma warning disable 0169
		/// <summary>
		/// Connector for LastRequestLatency; its delegate type ends in an int result, matching
		/// n_GetLastRequestLatency.
		/// </summary>
		static Delegate GetGetLastRequestLatencyHandler ()
		{
			if (cb_getLastRequestLatency == null)
				cb_getLastRequestLatency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLastRequestLatency);
			return cb_getLastRequestLatency;
		}

		static int n_GetLastRequestLatency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastRequestLatency;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getLastRequestLatency' and count(parameter)=0]"
		public virtual unsafe int LastRequestLatency {
			[Register ("getLastRequestLatency", "()I", "GetGetLastRequestLatencyHandler")]
			get {
				const string __id = "getLastRequestLatency.()I";
				try {
					// Signature ()I: a 32-bit int result, returned as it arrives.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/internal/StatTracer;", "")]
		public static unsafe global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer GetInstance (global::Android.Content.Context p0)
		{
			// Static factory: the only argument is the Context handle, or a null reference when p0
			// is null; the returned local reference is adopted by the wrapper through
			// TransferLocalRef, and KeepAlive holds p0 until the call completes.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/internal/StatTracer;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate cb_logFailedRequest;
#pragma warning disable 0169
		static Delegate GetLogFailedRequestHandler ()
		{
			if (cb_logFailedRequest == null)
				cb_logFailedRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogFailedRequest);
			return cb_logFailedRequest;
		}

		/// <summary>
		/// Called from Java for logFailedRequest; runs the managed LogFailedRequest for
		/// native__this without taking ownership of the reference.
		/// </summary>
		static void n_LogFailedRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogFailedRequest ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logFailedRequest' and count(parameter)=0]"
		[Register ("logFailedRequest", "()V", "GetLogFailedRequestHandler")]
		public virtual unsafe void LogFailedRequest ()
		{
			const string __id = "logFailedRequest.()V";
			try {
				// No arguments, so a null argument pointer is passed; nothing is returned, and any
				// effect lands on the Java object's state.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_logRequestEnd;
#pragma warning disable 0169
		/// <summary>
		/// Connector for LogRequestEnd, using the same no-argument void delegate type as the other
		/// lifecycle methods.
		/// </summary>
		static Delegate GetLogRequestEndHandler ()
		{
			if (cb_logRequestEnd == null)
				cb_logRequestEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogRequestEnd);
			return cb_logRequestEnd;
		}

		static void n_LogRequestEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogRequestEnd ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logRequestEnd' and count(parameter)=0]"
		[Register ("logRequestEnd", "()V", "GetLogRequestEndHandler")]
		public virtual unsafe void LogRequestEnd ()
		{
			const string __id = "logRequestEnd.()V";
			try {
				// Calls logRequestEnd, signature ()V, by name through InstanceMethods.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_logRequestStart;
#pragma warning disable 0169
		static Delegate GetLogRequestStartHandler ()
		{
			if (cb_logRequestStart == null)
				cb_logRequestStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogRequestStart);
			return cb_logRequestStart;
		}

		/// <summary>
		/// Forwards a Java call of logRequestStart to the managed LogRequestStart, which a subclass
		/// may override.
		/// </summary>
		static void n_LogRequestStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogRequestStart ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logRequestStart' and count(parameter)=0]"
		[Register ("logRequestStart", "()V", "GetLogRequestStartHandler")]
		public virtual unsafe void LogRequestStart ()
		{
			const string __id = "logRequestStart.()V";
			try {
				// Calls logRequestStart, signature ()V, with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_logSuccessfulRequest_Z;
#pragma warning disable 0169
		/// <summary>
		/// Its delegate type adds a boolean after the two pointers, matching the extra p0 of
		/// n_LogSuccessfulRequest_Z.
		/// </summary>
		static Delegate GetLogSuccessfulRequest_ZHandler ()
		{
			if (cb_logSuccessfulRequest_Z == null)
				cb_logSuccessfulRequest_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_LogSuccessfulRequest_Z);
			return cb_logSuccessfulRequest_Z;
		}

		/// <summary>
		/// The Java boolean arrives as p0 and is passed straight to the managed
		/// LogSuccessfulRequest.
		/// </summary>
		static void n_LogSuccessfulRequest_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LogSuccessfulRequest (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='logSuccessfulRequest' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("logSuccessfulRequest", "(Z)V", "GetLogSuccessfulRequest_ZHandler")]
		public virtual unsafe void LogSuccessfulRequest (bool p0)
		{
			const string __id = "logSuccessfulRequest.(Z)V";
			try {
				// One stack slot holds p0, matching the single Z in the signature (Z)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_onRequestEnd;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnRequestEnd, built once and kept in cb_onRequestEnd.
		/// </summary>
		static Delegate GetOnRequestEndHandler ()
		{
			if (cb_onRequestEnd == null)
				cb_onRequestEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestEnd);
			return cb_onRequestEnd;
		}

		static void n_OnRequestEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed OnRequestEnd for the object behind native__this.
			__this.OnRequestEnd ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestEnd' and count(parameter)=0]"
		[Register ("onRequestEnd", "()V", "GetOnRequestEndHandler")]
		public virtual unsafe void OnRequestEnd ()
		{
			const string __id = "onRequestEnd.()V";
			try {
				// Calls onRequestEnd, signature ()V, with a null argument pointer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestFailed;
#pragma warning disable 0169
		static Delegate GetOnRequestFailedHandler ()
		{
			// Connector for OnRequestFailed, created on first request and cached.
			if (cb_onRequestFailed == null)
				cb_onRequestFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestFailed);
			return cb_onRequestFailed;
		}

		static void n_OnRequestFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java call of onRequestFailed to the managed method.
			__this.OnRequestFailed ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestFailed' and count(parameter)=0]"
		[Register ("onRequestFailed", "()V", "GetOnRequestFailedHandler")]
		public virtual unsafe void OnRequestFailed ()
		{
			const string __id = "onRequestFailed.()V";
			try {
				// Calls onRequestFailed, signature ()V, with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestStart;
#pragma warning disable 0169
		static Delegate GetOnRequestStartHandler ()
		{
			// Connector for OnRequestStart, created on first request and cached.
			if (cb_onRequestStart == null)
				cb_onRequestStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestStart);
			return cb_onRequestStart;
		}

		static void n_OnRequestStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestStart ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestStart' and count(parameter)=0]"
		[Register ("onRequestStart", "()V", "GetOnRequestStartHandler")]
		public virtual unsafe void OnRequestStart ()
		{
			const string __id = "onRequestStart.()V";
			try {
				// Calls onRequestStart, signature ()V, with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestSucceed_Z;
#pragma warning disable 0169
		static Delegate GetOnRequestSucceed_ZHandler ()
		{
			// Its delegate type takes a boolean after the two pointers, matching the p0 parameter
			// of n_OnRequestSucceed_Z.
			if (cb_onRequestSucceed_Z == null)
				cb_onRequestSucceed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnRequestSucceed_Z);
			return cb_onRequestSucceed_Z;
		}

		static void n_OnRequestSucceed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java boolean is passed unchanged to the managed OnRequestSucceed.
			__this.OnRequestSucceed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='onRequestSucceed' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onRequestSucceed", "(Z)V", "GetOnRequestSucceed_ZHandler")]
		public virtual unsafe void OnRequestSucceed (bool p0)
		{
			const string __id = "onRequestSucceed.(Z)V";
			try {
				// A single boolean slot, as in LogSuccessfulRequest; its position matches the Z in
				// (Z)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_saveSate;
#pragma warning disable 0169
		static Delegate GetSaveSateHandler ()
		{
			if (cb_saveSate == null)
				cb_saveSate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SaveSate);
			return cb_saveSate;
		}

		/// <summary>
		/// Called from Java for saveSate; forwards to the managed SaveSate, which a subclass may
		/// override.
		/// </summary>
		static void n_SaveSate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Commonsdk.Statistics.Internal.StatTracer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveSate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/class[@name='StatTracer']/method[@name='saveSate' and count(parameter)=0]"
		[Register ("saveSate", "()V", "GetSaveSateHandler")]
		public virtual unsafe void SaveSate ()
		{
			const string __id = "saveSate.()V";
			try {
				// Calls saveSate, signature ()V; the managed name SaveSate mirrors the Java name
				// exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

	}
}
