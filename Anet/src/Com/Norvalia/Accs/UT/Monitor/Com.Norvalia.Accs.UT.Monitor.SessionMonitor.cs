/*
 * Exposes a Java session-monitor class to C# through JNI, so that managed code can read and write
 * its instance fields, call its methods, and subclass it. One static JniPeerMembers table, keyed
 * by the Java class name, looks up every field and method by a "name.signature" string.
 * Field-backed properties read and write the Java fields directly, while virtual properties and
 * methods invoke Java methods. In the other direction, each Register attribute names a handler
 * getter that lazily builds a cached delegate around an n_ method, so a call arriving from Java
 * lands on the managed peer's virtual member and reaches any override. Strings cross the boundary
 * as JNI local references that are released after each transfer.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Norvalia.Accs.UT.Monitor {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']"
	[global::Android.Runtime.Register ("com/norvalia/accs/ut/monitor/SessionMonitor", DoNotGenerateAcw=true)]
	public class SessionMonitor : global::Com.Norvalia.Accs.Utl.BaseMonitor {
		/// <summary>
		/// Java class handle for this type, read from the shared member table; "new" hides the base
		/// member of the same name, so code here gets SessionMonitor's class rather than
		/// BaseMonitor's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's member table to base-class code, so lookups it makes resolve against
		/// SessionMonitor's Java class and not the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base infrastructure the Java class handle at which this binding sits; it comes
		/// from _members, so it always agrees with class_ref.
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
		/// Wraps an existing Java object; transfer tells the base whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected SessionMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegates, one per Java-callable member; each stays null until its handler getter
		/// first runs and is then reused for the process lifetime.
		/// </summary>
		static Delegate cb_getCloseReason;
		static Delegate cb_setCloseReason_Ljava_lang_String_;
		static Delegate cb_getConCloseDate;
		static Delegate cb_getConStopDate;
		static Delegate cb_getRet;
		static Delegate cb_setRet_Z;
		static Delegate cb_onCloseConnect;
		static Delegate cb_onConnectStop;
		static Delegate cb_onPingCBReceive;
		static Delegate cb_onSendPing;
		static Delegate cb_onStartConnect;
		static Delegate cb_setCloseType_I;
		static Delegate cb_setConnectType_Ljava_lang_String_;
		static Delegate cb_setFailReason_I;
		static Delegate cb_setRetryTimes_I;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Reads and writes the Java long field directly; the "J" in the key is the JNI signature
		/// for long, and because no Java method runs, any logic in Java accessors is bypassed.
		/// </summary>
		[Register ("auth_time")]
		public long AuthTime {
			get {
				return _members.InstanceFields.GetInt64Value ("auth_time.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("auth_time.J", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Same direct field access for an int field, marked by the "I" signature.
		/// </summary>
		[Register ("close_connection_type")]
		public int CloseConnectionType {
			get {
				return _members.InstanceFields.GetInt32Value ("close_connection_type.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("close_connection_type.I", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[Register ("close_reasons")]
		public string CloseReasons {
			get {
				// GetObjectValue yields a local reference to the Java string; GetString with
				// TransferLocalRef converts it and then frees that reference, so repeated reads do
				// not fill the local reference table.
				var __v = _members.InstanceFields.GetObjectValue ("close_reasons.Ljava/lang/String;", this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString creates a local reference that exists only to pass the value; the
				// finally deletes it even if SetValue throws, while the Java field keeps its own
				// reference to the stored string.
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("close_reasons.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Long field accessed directly; no Java method is called on read or write.
		/// </summary>
		[Register ("connection_stop_date")]
		public long ConnectionStopDate {
			get {
				return _members.InstanceFields.GetInt64Value ("connection_stop_date.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("connection_stop_date.J", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Reads the field directly rather than calling a Java method; SetConnectType further down
		/// calls the Java method instead, so the two paths can differ if that method does more than
		/// assign.
		/// </summary>
		[Register ("connect_type")]
		public string ConnectType {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("connect_type.Ljava/lang/String;", this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("connect_type.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Direct int field access; SetFailReason, further down, calls the Java method instead.
		/// </summary>
		[Register ("fail_reasons")]
		public int FailReasons {
			get {
				return _members.InstanceFields.GetInt32Value ("fail_reasons.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("fail_reasons.I", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// "Z" is the JNI signature for boolean; the value maps straight to a C# bool.
		/// </summary>
		[Register ("isProxy")]
		public bool IsProxy {
			get {
				return _members.InstanceFields.GetBooleanValue ("isProxy.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isProxy.Z", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[Register ("live_time")]
		public long LiveTime {
			get {
				return _members.InstanceFields.GetInt64Value ("live_time.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("live_time.J", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// The two ping counters are plain int fields; nothing here increments them, and writes
		/// replace the Java value outright.
		/// </summary>
		[Register ("ping_rec_times")]
		public int PingRecTimes {
			get {
				return _members.InstanceFields.GetInt32Value ("ping_rec_times.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("ping_rec_times.I", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[Register ("ping_send_times")]
		public int PingSendTimes {
			get {
				return _members.InstanceFields.GetInt32Value ("ping_send_times.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("ping_send_times.I", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Direct field write; SetRetryTimes calls the Java method instead.
		/// </summary>
		[Register ("retry_times")]
		public int RetryTimes {
			get {
				return _members.InstanceFields.GetInt32Value ("retry_times.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("retry_times.I", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// String field handled like CloseReasons: a local reference is freed after each read and
		/// after each write.
		/// </summary>
		[Register ("sdkv")]
		public string Sdkv {
			get {
				var __v = _members.InstanceFields.GetObjectValue ("sdkv.Ljava/lang/String;", this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sdkv.Ljava/lang/String;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[Register ("ssl_time")]
		public long SslTime {
			get {
				return _members.InstanceFields.GetInt64Value ("ssl_time.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("ssl_time.J", this, value);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		[Register ("tcp_time")]
		public long TcpTime {
			get {
				return _members.InstanceFields.GetInt64Value ("tcp_time.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("tcp_time.J", this, value);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/constructor[@name='SessionMonitor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SessionMonitor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so creating
			// another here would leave one of them unattached; return without allocating.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// type, not plain SessionMonitor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes the reference as its own handle before the Java constructor runs,
				// so callbacks made during construction can find this managed object.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor when the start step only allocated the
				// object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named as the connector in getCloseReason's Register attribute; it builds the delegate
		/// once, and the cast fixes the native shape: environment and this in, object reference
		/// out.
		/// </summary>
		static Delegate GetGetCloseReasonHandler ()
		{
			if (cb_getCloseReason == null)
				cb_getCloseReason = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCloseReason);
			return cb_getCloseReason;
		}

		/// <summary>
		/// Entry point for Java calling getCloseReason on a managed subclass; it fetches the peer
		/// without taking ownership of native__this, because Java still owns that reference.
		/// </summary>
		static IntPtr n_GetCloseReason (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property so an override supplies the value; the new local
			// reference becomes Java's return value and is not freed here.
			return JNIEnv.NewString (__this.CloseReason);
		}

		static Delegate GetSetCloseReason_Ljava_lang_String_Handler ()
		{
			if (cb_setCloseReason_Ljava_lang_String_ == null)
				cb_setCloseReason_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCloseReason_Ljava_lang_String_);
			return cb_setCloseReason_Ljava_lang_String_;
		}

		static void n_SetCloseReason_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer, because the argument reference belongs to the Java caller and must
			// not be deleted on the managed side.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseReason = p0;
		}

		static Delegate GetGetConCloseDateHandler ()
		{
			if (cb_getConCloseDate == null)
				cb_getConCloseDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetConCloseDate);
			return cb_getConCloseDate;
		}

		/// <summary>
		/// The long returns unchanged; no reference handling is needed for primitive results.
		/// </summary>
		static long n_GetConCloseDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConCloseDate;
		}

		static Delegate GetGetConStopDateHandler ()
		{
			if (cb_getConStopDate == null)
				cb_getConStopDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetConStopDate);
			return cb_getConStopDate;
		}

		static long n_GetConStopDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConStopDate;
		}

		static Delegate GetGetRetHandler ()
		{
			if (cb_getRet == null)
				cb_getRet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRet);
			return cb_getRet;
		}

		/// <summary>
		/// Bools pass by value both ways, with no conversion beyond the marshal type.
		/// </summary>
		static bool n_GetRet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Ret;
		}

		static Delegate GetSetRet_ZHandler ()
		{
			if (cb_setRet_Z == null)
				cb_setRet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRet_Z);
			return cb_setRet_Z;
		}

		/// <summary>
		/// Forwards the value to the virtual setter so a subclass override can intercept it.
		/// </summary>
		static void n_SetRet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ret = p0;
		}

		static Delegate GetOnCloseConnectHandler ()
		{
			if (cb_onCloseConnect == null)
				cb_onCloseConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseConnect);
			return cb_onCloseConnect;
		}

		/// <summary>
		/// Void callbacks carry no arguments; each one only resolves the peer and invokes the
		/// matching virtual method.
		/// </summary>
		static void n_OnCloseConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCloseConnect ();
		}

		static Delegate GetOnConnectStopHandler ()
		{
			if (cb_onConnectStop == null)
				cb_onConnectStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnConnectStop);
			return cb_onConnectStop;
		}

		static void n_OnConnectStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectStop ();
		}

		static Delegate GetOnPingCBReceiveHandler ()
		{
			if (cb_onPingCBReceive == null)
				cb_onPingCBReceive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPingCBReceive);
			return cb_onPingCBReceive;
		}

		static void n_OnPingCBReceive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPingCBReceive ();
		}

		static Delegate GetOnSendPingHandler ()
		{
			if (cb_onSendPing == null)
				cb_onSendPing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSendPing);
			return cb_onSendPing;
		}

		static void n_OnSendPing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendPing ();
		}

		static Delegate GetOnStartConnectHandler ()
		{
			if (cb_onStartConnect == null)
				cb_onStartConnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStartConnect);
			return cb_onStartConnect;
		}

		static void n_OnStartConnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStartConnect ();
		}

		static Delegate GetSetCloseType_IHandler ()
		{
			if (cb_setCloseType_I == null)
				cb_setCloseType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCloseType_I);
			return cb_setCloseType_I;
		}

		/// <summary>
		/// The int passes through unchanged to the virtual SetCloseType.
		/// </summary>
		static void n_SetCloseType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCloseType (p0);
		}

		static Delegate GetSetConnectType_Ljava_lang_String_Handler ()
		{
			if (cb_setConnectType_Ljava_lang_String_ == null)
				cb_setConnectType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConnectType_Ljava_lang_String_);
			return cb_setConnectType_Ljava_lang_String_;
		}

		static void n_SetConnectType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string without freeing the caller's reference, then forwards it to
			// the virtual method.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetConnectType (p0);
		}

		static Delegate GetSetFailReason_IHandler ()
		{
			if (cb_setFailReason_I == null)
				cb_setFailReason_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFailReason_I);
			return cb_setFailReason_I;
		}

		static void n_SetFailReason_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFailReason (p0);
		}

		static Delegate GetSetRetryTimes_IHandler ()
		{
			if (cb_setRetryTimes_I == null)
				cb_setRetryTimes_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRetryTimes_I);
			return cb_setRetryTimes_I;
		}

		static void n_SetRetryTimes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.SessionMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRetryTimes (p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Backed by Java getCloseReason and setCloseReason calls, unlike the CloseReasons
		/// property, which reads a field directly.
		/// </summary>
		public virtual unsafe string? CloseReason {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='getCloseReason' and count(parameter)=0]"
			[Register ("getCloseReason", "()Ljava/lang/String;", "GetGetCloseReasonHandler")]
			get {
				const string __id = "getCloseReason.()Ljava/lang/String;";
				// The method ID behind each "name.signature" key is looked up through _members;
				// the call returns a local reference, which the next line converts and frees.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCloseReason", "(Ljava/lang/String;)V", "GetSetCloseReason_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCloseReason.(Ljava/lang/String;)V";
				// Local reference for the argument, released in the finally after the call,
				// whether it returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack; no heap allocation per call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: only a getter is registered for this Java method, so there is no setter to
		/// override.
		/// </summary>
		public virtual unsafe long ConCloseDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='getConCloseDate' and count(parameter)=0]"
			[Register ("getConCloseDate", "()J", "GetGetConCloseDateHandler")]
			get {
				const string __id = "getConCloseDate.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		public virtual unsafe long ConStopDate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='getConStopDate' and count(parameter)=0]"
			[Register ("getConStopDate", "()J", "GetGetConStopDateHandler")]
			get {
				const string __id = "getConStopDate.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean getter and setter both go through Java methods; the setter packs the value into
		/// a single stack slot.
		/// </summary>
		public virtual unsafe bool Ret {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='getRet' and count(parameter)=0]"
			[Register ("getRet", "()Z", "GetGetRetHandler")]
			get {
				const string __id = "getRet.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setRet", "(Z)V", "GetSetRet_ZHandler")]
			set {
				const string __id = "setRet.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='onCloseConnect' and count(parameter)=0]"
		[Register ("onCloseConnect", "()V", "GetOnCloseConnectHandler")]
		public virtual unsafe void OnCloseConnect ()
		{
			// Void, argument-less Java call; null stands for the empty argument list.
			const string __id = "onCloseConnect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='onConnectStop' and count(parameter)=0]"
		[Register ("onConnectStop", "()V", "GetOnConnectStopHandler")]
		public virtual unsafe void OnConnectStop ()
		{
			const string __id = "onConnectStop.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='onPingCBReceive' and count(parameter)=0]"
		[Register ("onPingCBReceive", "()V", "GetOnPingCBReceiveHandler")]
		public virtual unsafe void OnPingCBReceive ()
		{
			const string __id = "onPingCBReceive.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='onSendPing' and count(parameter)=0]"
		[Register ("onSendPing", "()V", "GetOnSendPingHandler")]
		public virtual unsafe void OnSendPing ()
		{
			const string __id = "onSendPing.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='onStartConnect' and count(parameter)=0]"
		[Register ("onStartConnect", "()V", "GetOnStartConnectHandler")]
		public virtual unsafe void OnStartConnect ()
		{
			const string __id = "onStartConnect.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='setCloseType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCloseType", "(I)V", "GetSetCloseType_IHandler")]
		public virtual unsafe void SetCloseType (int p0)
		{
			// The int is packed into a single stack-allocated argument slot for the Java call.
			const string __id = "setCloseType.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='setConnectType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setConnectType", "(Ljava/lang/String;)V", "GetSetConnectType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetConnectType (string? p0)
		{
			const string __id = "setConnectType.(Ljava/lang/String;)V";
			// Same local reference handling as the CloseReason setter: it is created for the call
			// and deleted in the finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='setFailReason' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFailReason", "(I)V", "GetSetFailReason_IHandler")]
		public virtual unsafe void SetFailReason (int p0)
		{
			// Calls the Java method; compare FailReasons, which writes the field directly.
			const string __id = "setFailReason.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='SessionMonitor']/method[@name='setRetryTimes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRetryTimes", "(I)V", "GetSetRetryTimes_IHandler")]
		public virtual unsafe void SetRetryTimes (int p0)
		{
			// Calls the Java method; compare RetryTimes, which writes the field directly.
			const string __id = "setRetryTimes.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Shared by every member above; the JNI class name uses slashes, and
		/// typeof(SessionMonitor) ties the table to this exact managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/ut/monitor/SessionMonitor", typeof (SessionMonitor));
	}
}
