/*
 * Exposes a Java monitoring class to C# as a managed peer: each instance wraps a handle to one
 * Java object, and every call or field access crosses JNI through the shared _members table. That
 * table maps a key made of a member name plus its JNI signature to the Java method or field. Calls
 * from C# go out through InvokeVirtualVoidMethod. In the other direction, each method's Register
 * attribute names a static handler getter that builds a cached delegate, so Java can reach a
 * managed override through the matching n_ method. The properties at the end read and write Java
 * instance fields directly rather than calling the Java setters, and keep no managed copy of the
 * values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Norvalia.Accs.UT.Monitor{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.norvalia.accs.ut.monitor']/class[@name='NetPerformanceMonitor']"
	[global::Android.Runtime.Register ("com/norvalia/accs/ut/monitor/NetPerformanceMonitor", DoNotGenerateAcw=true)]
	public class NetPerformanceMonitor : global::Com.Norvalia.Accs.Utl.BaseMonitor {
		/// <summary>
		/// Hides the base class's class_ref, so code in this type gets the handle of this Java
		/// class rather than the parent's. The handle comes from _members, so the class lookup is
		/// shared rather than repeated.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own member table makes the base class resolve members against this
		/// Java class rather than BaseMonitor's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares the running instance against ThresholdClass and
		/// ThresholdType to tell an instance of exactly this binding from an instance of a managed
		/// subclass of it.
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
		/// The runtime uses this to wrap a Java object that already exists, so no new Java object
		/// is created. transfer says whether this wrapper takes over the incoming reference or only
		/// borrows it.
		/// </summary>
		protected NetPerformanceMonitor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Keys used below have the form name.signature, for example
		/// "setHost.(Ljava/lang/String;)V". Each key is resolved to a JNI method or field ID on
		/// first use and cached, so a misspelled key fails only when that member is first used, not
		/// when the class loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/ut/monitor/NetPerformanceMonitor", typeof (NetPerformanceMonitor));

		/// <summary>
		/// Creates a new Java object with its no-argument constructor and binds it to this wrapper.
		/// The base call leaves the handle empty so that the steps below do the creation.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe NetPerformanceMonitor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means a Java object is already bound to this wrapper, so the
			// method returns instead of creating a second Java instance for the same managed
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of this fixed class means a managed subclass gets an
				// instance of its own registered Java type, so Java-side calls on it can reach the
				// subclass's overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Creation yields a local reference. TransferLocalRef hands it to this object,
				// which keeps its own reference and releases the local one, so the constructor
				// leaks no local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Must come after SetHandle: it completes the construction that
				// StartCreateInstance began, using the same "()V" signature and the now-bound
				// object.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate that Java is given for onEnterQueueData when a managed subclass
		/// overrides it. Because the field is static, the delegate stays reachable for as long as
		/// native code may call it.
		/// </summary>
		static Delegate? cb_onEnterQueueData;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute below names this getter, and the runtime calls it when
		/// registering native methods for a managed subclass. Because of the null check, the
		/// delegate is built on the first call and reused on later calls.
		/// </summary>
		static Delegate GetOnEnterQueueDataHandler ()
		{
			if (cb_onEnterQueueData == null)
				cb_onEnterQueueData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnterQueueData);
			return cb_onEnterQueueData;
		}

		/// <summary>
		/// Java calls this with the raw JNI environment and receiver. GetObject finds the managed
		/// wrapper for that Java object. DoNotTransfer leaves the incoming reference untouched,
		/// because JNI owns it for the duration of the call.
		/// </summary>
		static void n_OnEnterQueueData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This call dispatches virtually, so a managed subclass's override runs. If that
			// override calls base, the call goes back out to Java through the method below.
			__this.OnEnterQueueData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler getter above. That link is how a Java-side
		/// call to onEnterQueueData reaches a managed override.
		/// </summary>
		[global::Android.Runtime.Register ("onEnterQueueData", "()V", "GetOnEnterQueueDataHandler")]
		public virtual unsafe void OnEnterQueueData ()
		{
			try {
				// InvokeVirtualVoidMethod calls the Java method virtually when this object's type
				// is exactly this binding and non-virtually otherwise. As a result, a managed
				// override that calls base reaches the Java implementation instead of looping back
				// into itself. null means no arguments, matching "()V".
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onEnterQueueData.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onRecAck;
#pragma warning disable 0169
		/// <summary>
		/// This follows the same build-once pattern as GetOnEnterQueueDataHandler, but the delegate
		/// targets n_OnRecAck, so each hook keeps its own cache field.
		/// </summary>
		static Delegate GetOnRecAckHandler ()
		{
			if (cb_onRecAck == null)
				cb_onRecAck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecAck);
			return cb_onRecAck;
		}

		static void n_OnRecAck (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRecAck ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing crosses JNI in either direction here. Any effect on the Java object's fields can
		/// be read back only through the properties at the end of this class.
		/// </summary>
		[global::Android.Runtime.Register ("onRecAck", "()V", "GetOnRecAckHandler")]
		public virtual unsafe void OnRecAck ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onRecAck.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onReceiveData;
#pragma warning disable 0169
		static Delegate GetOnReceiveDataHandler ()
		{
			if (cb_onReceiveData == null)
				cb_onReceiveData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReceiveData);
			return cb_onReceiveData;
		}

		static void n_OnReceiveData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReceiveData ();
		}
#pragma warning restore 0169

		/// <summary>
		/// onReceiveData is a separate Java method from onRecAck. Overriding one in a subclass does
		/// not intercept the other.
		/// </summary>
		[global::Android.Runtime.Register ("onReceiveData", "()V", "GetOnReceiveDataHandler")]
		public virtual unsafe void OnReceiveData ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReceiveData.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onSend;
#pragma warning disable 0169
		static Delegate GetOnSendHandler ()
		{
			if (cb_onSend == null)
				cb_onSend = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSend);
			return cb_onSend;
		}

		static void n_OnSend (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSend ();
		}
#pragma warning restore 0169

		/// <summary>
		/// onSend and onSendData, below, are two distinct Java methods with distinct keys.
		/// Overriding OnSend leaves OnSendData calling the Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("onSend", "()V", "GetOnSendHandler")]
		public virtual unsafe void OnSend ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSend.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onSendData;
#pragma warning disable 0169
		static Delegate GetOnSendDataHandler ()
		{
			if (cb_onSendData == null)
				cb_onSendData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSendData);
			return cb_onSendData;
		}

		static void n_OnSendData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSendData ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSendData", "()V", "GetOnSendDataHandler")]
		public virtual unsafe void OnSendData ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSendData.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onTakeFromQueue;
#pragma warning disable 0169
		static Delegate GetOnTakeFromQueueHandler ()
		{
			if (cb_onTakeFromQueue == null)
				cb_onTakeFromQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTakeFromQueue);
			return cb_onTakeFromQueue;
		}

		static void n_OnTakeFromQueue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTakeFromQueue ();
		}
#pragma warning restore 0169

		/// <summary>
		/// As with the other no-argument hooks, the key must match the Java name and "()V" exactly,
		/// or the lookup fails at the first call.
		/// </summary>
		[global::Android.Runtime.Register ("onTakeFromQueue", "()V", "GetOnTakeFromQueueHandler")]
		public virtual unsafe void OnTakeFromQueue ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onTakeFromQueue.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onToAccsTime;
#pragma warning disable 0169
		static Delegate GetOnToAccsTimeHandler ()
		{
			if (cb_onToAccsTime == null)
				cb_onToAccsTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnToAccsTime);
			return cb_onToAccsTime;
		}

		static void n_OnToAccsTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnToAccsTime ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onToAccsTime", "()V", "GetOnToAccsTimeHandler")]
		public virtual unsafe void OnToAccsTime ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onToAccsTime.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onToAgooTime;
#pragma warning disable 0169
		static Delegate GetOnToAgooTimeHandler ()
		{
			if (cb_onToAgooTime == null)
				cb_onToAgooTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnToAgooTime);
			return cb_onToAgooTime;
		}

		static void n_OnToAgooTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnToAgooTime ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onToAgooTime", "()V", "GetOnToAgooTimeHandler")]
		public virtual unsafe void OnToAgooTime ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onToAgooTime.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_onToBizDate;
#pragma warning disable 0169
		static Delegate GetOnToBizDateHandler ()
		{
			if (cb_onToBizDate == null)
				cb_onToBizDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnToBizDate);
			return cb_onToBizDate;
		}

		static void n_OnToBizDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnToBizDate ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onToBizDate", "()V", "GetOnToBizDateHandler")]
		public virtual unsafe void OnToBizDate ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onToBizDate.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_setConnType_I;
#pragma warning disable 0169
		static Delegate GetSetConnType_IHandler ()
		{
			if (cb_setConnType_I == null)
				cb_setConnType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetConnType_I);
			return cb_setConnType_I;
		}

		/// <summary>
		/// p0 arrives as a Java int, which has the same 32-bit range as a C# int. It is passed
		/// through without conversion, and there is nothing to release.
		/// </summary>
		static void n_SetConnType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetConnType (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setConnType", "(I)V", "GetSetConnType_IHandler")]
		public virtual unsafe void SetConnType (int p0)
		{
			const string __id = "setConnType.(I)V";
			try {
				// stackalloc avoids a heap allocation for the argument. The single slot matches
				// the single parameter in (I)V, and slots must follow the order of the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The _Ljava_lang_String_ suffix mirrors the JNI signature. This gives methods that share
		/// a Java name but differ in parameters, such as the two setFailReason overloads further
		/// down, distinct cache fields and handlers.
		/// </summary>
		static Delegate? cb_setDataId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDataId_Ljava_lang_String_Handler ()
		{
			if (cb_setDataId_Ljava_lang_String_ == null)
				cb_setDataId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDataId_Ljava_lang_String_);
			return cb_setDataId_Ljava_lang_String_;
		}

		static void n_SetDataId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer converts the Java string without deleting native_p0, because JNI frees
			// argument references when the native call returns. A Java null arrives as a null
			// string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullable warning; a null p0 still reaches SetDataId.
			__this.SetDataId (p0!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setDataId", "(Ljava/lang/String;)V", "GetSetDataId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDataId (string p0)
		{
			const string __id = "setDataId.(Ljava/lang/String;)V";
			// NewString copies p0 into a Java string held as a local reference. A null p0 gives
			// IntPtr.Zero, so Java receives null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The release sits in finally so the local reference is freed even if the Java
				// call throws. Without it, repeated calls could fill the thread's local reference
				// table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeviceId_Ljava_lang_String_Handler ()
		{
			if (cb_setDeviceId_Ljava_lang_String_ == null)
				cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDeviceId_Ljava_lang_String_);
			return cb_setDeviceId_Ljava_lang_String_;
		}

		static void n_SetDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDeviceId (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// SetDataId, SetFailReason(string), SetHost and SetServiceId use the same copy, pass and
		/// release steps. A change to string marshalling here belongs in all of them.
		/// </summary>
		[global::Android.Runtime.Register ("setDeviceId", "(Ljava/lang/String;)V", "GetSetDeviceId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDeviceId (string p0)
		{
			const string __id = "setDeviceId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setFailReason_I;
#pragma warning disable 0169
		static Delegate GetSetFailReason_IHandler ()
		{
			if (cb_setFailReason_I == null)
				cb_setFailReason_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFailReason_I);
			return cb_setFailReason_I;
		}

		/// <summary>
		/// The Java int is handed on as is. C# overload resolution then picks SetFailReason(int),
		/// not the string overload.
		/// </summary>
		static void n_SetFailReason_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFailReason (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// C# picks the overload by argument type: an int goes to Java setFailReason(int) and a
		/// string goes to setFailReason(String). They are separate Java methods with separate IDs,
		/// so overriding one in a subclass leaves the other untouched.
		/// </summary>
		[global::Android.Runtime.Register ("setFailReason", "(I)V", "GetSetFailReason_IHandler")]
		public virtual unsafe void SetFailReason (int p0)
		{
			const string __id = "setFailReason.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setFailReason_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFailReason_Ljava_lang_String_Handler ()
		{
			if (cb_setFailReason_Ljava_lang_String_ == null)
				cb_setFailReason_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFailReason_Ljava_lang_String_);
			return cb_setFailReason_Ljava_lang_String_;
		}

		static void n_SetFailReason_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFailReason (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// This key differs from the int overload's key only in its signature part. Each key must
		/// keep its own signature, or the lookup fails or resolves to the other Java overload.
		/// </summary>
		[global::Android.Runtime.Register ("setFailReason", "(Ljava/lang/String;)V", "GetSetFailReason_Ljava_lang_String_Handler")]
		public virtual unsafe void SetFailReason (string p0)
		{
			const string __id = "setFailReason.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setHost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHost_Ljava_lang_String_Handler ()
		{
			if (cb_setHost_Ljava_lang_String_ == null)
				cb_setHost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHost_Ljava_lang_String_);
			return cb_setHost_Ljava_lang_String_;
		}

		static void n_SetHost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetHost (p0!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setHost", "(Ljava/lang/String;)V", "GetSetHost_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHost (string p0)
		{
			const string __id = "setHost.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_setMsgType_I;
#pragma warning disable 0169
		static Delegate GetSetMsgType_IHandler ()
		{
			if (cb_setMsgType_I == null)
				cb_setMsgType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMsgType_I);
			return cb_setMsgType_I;
		}

		static void n_SetMsgType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMsgType (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This calls the Java setter. Writing the MsgType property instead stores into the msgType
		/// field directly and skips whatever setMsgType does.
		/// </summary>
		[global::Android.Runtime.Register ("setMsgType", "(I)V", "GetSetMsgType_IHandler")]
		public virtual unsafe void SetMsgType (int p0)
		{
			const string __id = "setMsgType.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setRet_Z;
#pragma warning disable 0169
		static Delegate GetSetRet_ZHandler ()
		{
			// _JniMarshal_PPZ_V carries the Java boolean as a C# bool, matching the Z in the
			// registered signature.
			if (cb_setRet_Z == null)
				cb_setRet_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRet_Z);
			return cb_setRet_Z;
		}

		static void n_SetRet_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRet (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setRet", "(Z)V", "GetSetRet_ZHandler")]
		public virtual unsafe void SetRet (bool p0)
		{
			const string __id = "setRet.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue(bool) stores the value as a JNI boolean, which matches the Z in
				// "(Z)V".
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_setServiceId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetServiceId_Ljava_lang_String_Handler ()
		{
			if (cb_setServiceId_Ljava_lang_String_ == null)
				cb_setServiceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetServiceId_Ljava_lang_String_);
			return cb_setServiceId_Ljava_lang_String_;
		}

		static void n_SetServiceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor __this = global::Java.Lang.Object.GetObject<global::Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetServiceId (p0!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setServiceId", "(Ljava/lang/String;)V", "GetSetServiceId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetServiceId (string p0)
		{
			const string __id = "setServiceId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Reads and writes the Java field accs_sdk_version directly. The .I suffix is the JNI
		/// descriptor for int, and it must match the field's Java type or the field lookup fails on
		/// first access.
		/// </summary>
		[Register ("accs_sdk_version")]
		public int AccsSdkVersion {
			get {
				const string __id = "accs_sdk_version.I";

			// Every get goes through JNI, so the value reflects any change Java made since the
			// last read. Nothing is cached on the managed side.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "accs_sdk_version.I";

				try {
					// This writes the field without calling any Java method, so logic a Java
					// setter would run does not happen.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("accs_type")]
		public int AccsType {
			get {
				const string __id = "accs_type.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "accs_type.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("data_id")]
		public string? DataId {
			get {
				const string __id = "data_id.Ljava/lang/String;";

			// GetObjectValue returns a local reference to the Java string, or a null reference
			// when the field holds null.
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef converts the string and then deletes that local reference, so
				// the getter leaves none behind. A null field gives a null string.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "data_id.Ljava/lang/String;";

				// A null value gives IntPtr.Zero, which sets the Java field to null. The local
				// reference from NewString is released in finally, because the field keeps its own
				// reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This property writes the device_id field directly and bypasses the Java setDeviceId
		/// method.
		/// </summary>
		[Register ("device_id")]
		public string? DeviceId {
			get {
				const string __id = "device_id.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "device_id.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This class exposes no Java method for error_code, so the field is reached only through
		/// this property.
		/// </summary>
		[Register ("error_code")]
		public int ErrorCode {
			get {
				const string __id = "error_code.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "error_code.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// SetFailReason(int) and SetFailReason(string) call Java methods, whereas this property
		/// reaches the fail_reasons field directly and calls neither of them.
		/// </summary>
		[Register ("fail_reasons")]
		public string? FailReasons {
			get {
				const string __id = "fail_reasons.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "fail_reasons.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("host")]
		public string? Host {
			get {
				const string __id = "host.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "host.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// .J is the JNI descriptor for long, read here with GetInt64Value. Both the accessor width
		/// and the descriptor must match the field's Java type.
		/// </summary>
		[Register ("in_queue_time")]
		public long InQueueTime {
			get {
				const string __id = "in_queue_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "in_queue_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Java field is spelled msgType, in a different case style from the other fields. The
		/// key must match that spelling exactly.
		/// </summary>
		[Register ("msgType")]
		public int MsgType {
			get {
				const string __id = "msgType.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "msgType.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("receive_accs_to_call_time")]
		public long ReceiveAccsToCallTime {
			get {
				const string __id = "receive_accs_to_call_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "receive_accs_to_call_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("receive_agoo_to_call_time")]
		public long ReceiveAgooToCallTime {
			get {
				const string __id = "receive_agoo_to_call_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "receive_agoo_to_call_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each long property here is an independent field. Writing one does not update any of the
		/// others on the managed side.
		/// </summary>
		[Register ("receive_to_call_back_time")]
		public long ReceiveToCallBackTime {
			get {
				const string __id = "receive_to_call_back_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "receive_to_call_back_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Ret is a Java String field, while SetRet takes a boolean. Writing this property does not
		/// call setRet.
		/// </summary>
		[Register ("ret")]
		public string? Ret {
			get {
				const string __id = "ret.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "ret.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This property reads and writes the Java int field retry_times as is. No range check or
		/// counting is done on the managed side.
		/// </summary>
		[Register ("retry_times")]
		public int RetryTimes {
			get {
				const string __id = "retry_times.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "retry_times.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("send_to_receive_time")]
		public long SendToReceiveTime {
			get {
				const string __id = "send_to_receive_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "send_to_receive_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("service_id")]
		public string? ServiceId {
			get {
				const string __id = "service_id.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "service_id.Ljava/lang/String;";

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("start_to_enter_queue_time")]
		public long StartToEnterQueueTime {
			get {
				const string __id = "start_to_enter_queue_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "start_to_enter_queue_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The value is returned as the raw Java long. No conversion to a C# date or time type is
		/// done here.
		/// </summary>
		[Register ("take_date")]
		public long TakeDate {
			get {
				const string __id = "take_date.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "take_date.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		[Register ("talk_to_send_time")]
		public long TalkToSendTime {
			get {
				const string __id = "talk_to_send_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "talk_to_send_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The getter returns whatever total_time holds in the Java object. It does not add up the
		/// other time fields.
		/// </summary>
		[Register ("total_time")]
		public long TotalTime {
			get {
				const string __id = "total_time.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "total_time.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Like TakeDate, this exposes the raw long from the Java field, with no conversion.
		/// </summary>
		[Register ("to_tnet_date")]
		public long ToTnetDate {
			get {
				const string __id = "to_tnet_date.J";

			var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}

			set {
				const string __id = "to_tnet_date.J";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

	}
}
