/*
 * Exposes the Java class anet.channel.strategy.dispatch.HttpDispatcher to managed code. Calls go
 * from Java to managed code by JNI, and managed wrappers call back into Java. Each public member
 * packs its arguments into JNI values, calls the matching Java method through the shared _members
 * table, and turns the result back into a managed object. For each overridable Java method there
 * is a static n_ entry point, reached through a lazily built and cached delegate, so Java can call
 * overrides written in managed subclasses. Listener objects are passed between the two sides
 * through the nested interface, an invoker class for Java-made listeners, and an implementor class
 * that forwards events to a managed handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Strategy.Dispatch
{
	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='HttpDispatcher']"
	[global::Android.Runtime.Register ("anet/channel/strategy/dispatch/HttpDispatcher", DoNotGenerateAcw=true)]
	public class HttpDispatcher : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class and method lookups for the Java type, shared by every instance and
		/// every static call in this class. Each __id string below is a key into this table: the
		/// Java method name, a dot, then its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/strategy/dispatch/HttpDispatcher", typeof (HttpDispatcher));

		/// <summary>
		/// Raw JNI handle of the Java class. The table in _members owns this reference, so callers
		/// must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the shared lookup table, so method calls resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, the runtime uses this to tell whether an instance is
		/// exactly this binding type or a managed subclass. That choice decides whether a call is
		/// made virtually or non-virtually in Java.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, compared against the runtime type of this
		/// instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether the wrapper takes ownership of
		/// javaReference. There is no public constructor here, so callers get instances through
		/// Instance or from Java.
		/// </summary>
		protected HttpDispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getInitHosts callback. It is built on first use and then reused
		/// for every later registration.
		/// </summary>
		static Delegate cb_getInitHosts;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on InitHosts. The runtime calls it when a managed
		/// subclass overrides that property and the Java method must be bound to n_GetInitHosts.
		/// </summary>
		static Delegate GetGetInitHostsHandler ()
		{
			if (cb_getInitHosts == null)
				cb_getInitHosts = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInitHosts);
			return cb_getInitHosts;
		}

		/// <summary>
		/// Java-side entry point. It finds the managed peer for native__this without taking
		/// ownership of the caller's reference. It reads the possibly overridden InitHosts and
		/// returns a new local reference to a Java Set holding those strings.
		/// </summary>
		static IntPtr n_GetInitHosts (IntPtr jnienv, IntPtr native__this)
		{
			return JavaSet<string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).InitHosts);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the Java Set that getInitHosts returns as a managed collection of strings.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> InitHosts {
			[Register ("getInitHosts", "()Ljava/util/Set;", "GetGetInitHostsHandler")]
			get {
				const string __id = "getInitHosts.()Ljava/util/Set;";
				
				// A null argument pointer is correct here because getInitHosts takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper own the returned local reference and release
				// it itself.
				return JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static accessor for the Java object returned by getInstance. Its Register attribute has
		/// no connector, so it cannot be overridden from managed code.
		/// </summary>
		public static unsafe global::Anet.Channel.Strategy.Dispatch.HttpDispatcher Instance {
			[Register ("getInstance", "()Lanet/channel/strategy/dispatch/HttpDispatcher;", "")]
			get {
				const string __id = "getInstance.()Lanet/channel/strategy/dispatch/HttpDispatcher;";
				
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Reuses the managed peer if one already exists for the returned Java object;
				// otherwise it creates one. Either way the local reference is consumed.
				return global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the addHosts callback, built lazily on first use.
		/// </summary>
		static Delegate cb_addHosts_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetAddHosts_Ljava_util_List_Handler ()
		{
			if (cb_addHosts_Ljava_util_List_ == null)
				cb_addHosts_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddHosts_Ljava_util_List_);
			return cb_addHosts_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this when a managed override of AddHosts exists. The Java list is wrapped
		/// without copying ownership of its reference, then handed to the override.
		/// </summary>
		static void n_AddHosts_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the reference belongs to the Java caller's frame.
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddHosts (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a list of host strings to Java addHosts.
		/// </summary>
		[Register ("addHosts", "(Ljava/util/List;)V", "GetAddHosts_Ljava_util_List_Handler")]
		public virtual unsafe void AddHosts (global::System.Collections.Generic.IList<string> p0)
		{
			const string __id = "addHosts.(Ljava/util/List;)V";
			// Converts the managed list into a Java List and creates a local reference that must
			// be freed after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				// The argument array lives on the stack for this call only. Its single slot
				// matches the one parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference even when the Java call throws. Without this, repeated
				// calls on one thread could fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java call has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_addListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_Handler ()
		{
			if (cb_addListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ == null)
				cb_addListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_);
			return cb_addListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_;
		}

		static void n_AddListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener p0 = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Registers a listener with the Java dispatcher. p0 must be a Java.Lang.Object, because it
		/// is cast to one to get its handle.
		/// </summary>
		[Register ("addListener", "(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V", "GetAddListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_Handler")]
		public virtual unsafe void AddListener (global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener p0)
		{
			const string __id = "addListener.(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a Java null. A non-null listener that is not a
				// Java.Lang.Object makes this cast throw InvalidCastException.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener, and so its Java peer, alive until the call returns.
				// No local reference was made, so there is nothing to delete.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_isInitHostsChanged_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsInitHostsChanged_Ljava_lang_String_Handler ()
		{
			if (cb_isInitHostsChanged_Ljava_lang_String_ == null)
				cb_isInitHostsChanged_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInitHostsChanged_Ljava_lang_String_);
			return cb_isInitHostsChanged_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for a managed override. It converts the Java String to a managed string
		/// and returns the override's answer as the JNI boolean.
		/// </summary>
		static bool n_IsInitHostsChanged_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the string reference owned by the Java caller.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsInitHostsChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java side whether the init hosts changed for the string passed in, and returns
		/// its boolean result.
		/// </summary>
		[Register ("isInitHostsChanged", "(Ljava/lang/String;)Z", "GetIsInitHostsChanged_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsInitHostsChanged (string p0)
		{
			const string __id = "isInitHostsChanged.(Ljava/lang/String;)Z";
			// Creates a Java String as a local reference. A null p0 becomes a Java null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Frees the string reference on both normal and exceptional exit. The managed
				// string needs no KeepAlive because only its Java copy is passed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_removeListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_Handler ()
		{
			if (cb_removeListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ == null)
				cb_removeListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_);
			return cb_removeListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_;
		}

		static void n_RemoveListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener p0 = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (p0);
		}
#pragma warning restore 0169

		[Register ("removeListener", "(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V", "GetRemoveListener_Lanet_channel_strategy_dispatch_HttpDispatcher_IDispatchEventListener_Handler")]
		public virtual unsafe void RemoveListener (global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener p0)
		{
			// Removes a listener in the same way AddListener adds one. To match, it must be the
			// same Java peer that was added.
			const string __id = "removeListener.(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_sendAmdcRequest_Ljava_util_Set_I;
#pragma warning disable 0169
		static Delegate GetSendAmdcRequest_Ljava_util_Set_IHandler ()
		{
			if (cb_sendAmdcRequest_Ljava_util_Set_I == null)
				cb_sendAmdcRequest_Ljava_util_Set_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SendAmdcRequest_Ljava_util_Set_I);
			return cb_sendAmdcRequest_Ljava_util_Set_I;
		}

		/// <summary>
		/// Java entry point for a managed override. It wraps the incoming Java Set, passes the int
		/// unchanged, and calls the override.
		/// </summary>
		static void n_SendAmdcRequest_Ljava_util_Set_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendAmdcRequest (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java sendAmdcRequest with a set of strings and an int. The meaning of the int is
		/// decided on the Java side.
		/// </summary>
		[Register ("sendAmdcRequest", "(Ljava/util/Set;I)V", "GetSendAmdcRequest_Ljava_util_Set_IHandler")]
		public virtual unsafe void SendAmdcRequest (global::System.Collections.Generic.ICollection<string> p0, int p1)
		{
			const string __id = "sendAmdcRequest.(Ljava/util/Set;I)V";
			// Turns the managed collection into a Java Set behind a new local reference. The
			// finally block deletes that reference.
			IntPtr native_p0 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// Primitive ints are passed by value, so the second slot needs no reference
				// handling.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_setEnable_Z;
#pragma warning disable 0169
		static Delegate GetSetEnable_ZHandler ()
		{
			if (cb_setEnable_Z == null)
				cb_setEnable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnable_Z);
			return cb_setEnable_Z;
		}

		static void n_SetEnable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnable (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a boolean flag to Java setEnable.
		/// </summary>
		[Register ("setEnable", "(Z)V", "GetSetEnable_ZHandler")]
		public virtual unsafe void SetEnable (bool p0)
		{
			const string __id = "setEnable.(Z)V";
			// No try/finally is needed here: a boolean creates no JNI reference that would have to
			// be freed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Static method. Its empty connector means managed code cannot override it, and there is
		/// no n_ callback for it.
		/// </summary>
		[Register ("setInitHosts", "(Ljava/util/List;)V", "")]
		public static unsafe void SetInitHosts (global::System.Collections.Generic.IList<string> p0)
		{
			const string __id = "setInitHosts.(Ljava/util/List;)V";
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static calls go through StaticMethods and need no instance.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Frees the local reference to the list built from p0, as in AddHosts.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless switchENV callback.
		/// </summary>
		static Delegate cb_switchENV;
#pragma warning disable 0169
		static Delegate GetSwitchENVHandler ()
		{
			if (cb_switchENV == null)
				cb_switchENV = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SwitchENV);
			return cb_switchENV;
		}

		/// <summary>
		/// Java entry point that forwards to a managed override of SwitchENV. There are no
		/// arguments to convert.
		/// </summary>
		static void n_SwitchENV (IntPtr jnienv, IntPtr native__this)
		{
			global::Anet.Channel.Strategy.Dispatch.HttpDispatcher __this = global::Java.Lang.Object.GetObject<Anet.Channel.Strategy.Dispatch.HttpDispatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwitchENV ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java switchENV on this instance. It takes no arguments, so null is passed as the
		/// argument pointer.
		/// </summary>
		[Register ("switchENV", "()V", "GetSwitchENVHandler")]
		public virtual unsafe void SwitchENV ()
		{
			const string __id = "switchENV.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		private global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListenerImplementor __CreateIDispatchEventListenerImplementor ()
		{
			return new global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='HttpDispatcher']/interface[@name='HttpDispatcher.IDispatchEventListener']"
		[Register ("anet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener", "", "Anet.Channel.Strategy.Dispatch.HttpDispatcher/IDispatchEventListenerInvoker")]
		public interface IDispatchEventListener : IJavaObject {
			
			/// <summary>
			/// The connector string names the handler method and the invoker type that holds it.
			/// That lets Java calls to onEvent reach a managed class that implements this
			/// interface.
			/// </summary>
			[Register ("onEvent", "(Lanet/channel/strategy/dispatch/DispatchEvent;)V", "GetOnEvent_Lanet_channel_strategy_dispatch_DispatchEvent_Handler:Anet.Channel.Strategy.Dispatch.HttpDispatcher/IDispatchEventListenerInvoker, VellaDor")]
			void OnEvent (global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0);
		}
		
		/// <summary>
		/// Wraps Java objects that implement the listener interface when no managed peer exists.
		/// Managed calls to OnEvent then go back into Java.
		/// </summary>
		[global::Android.Runtime.Register ("anet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener", DoNotGenerateAcw=true)]
		internal class IDispatchEventListenerInvoker : global::Java.Lang.Object, IDispatchEventListener {
			/// <summary>
			/// A lookup table of its own, keyed to the listener interface rather than to
			/// HttpDispatcher.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener", typeof (IDispatchEventListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete Java class of the wrapped instance, captured in the
				// constructor, rather than the interface class.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's Java class. It is created in the
			/// constructor and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. A handle whose Java object does
			/// not implement the listener interface is rejected with InvalidCastException, naming
			/// both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "anet.channel.strategy.dispatch.HttpDispatcher.IDispatchEventListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference only once. Resetting the field to zero makes a
			/// second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference. It is promoted to a global reference so it
			/// can be kept after this native frame ends, then the local one is freed.
			/// </summary>
			public IDispatchEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_;
#pragma warning disable 0169
			static Delegate GetOnEvent_Lanet_channel_strategy_dispatch_DispatchEvent_Handler ()
			{
				if (cb_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_ == null)
					cb_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEvent_Lanet_channel_strategy_dispatch_DispatchEvent_);
				return cb_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_;
			}

			/// <summary>
			/// Java-to-managed path for onEvent on a managed implementation. It wraps both the
			/// listener and the event without taking ownership of either reference.
			/// </summary>
			static void n_OnEvent_Lanet_channel_strategy_dispatch_DispatchEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.Dispatch.HttpDispatcher.IDispatchEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0 = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.Dispatch.DispatchEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnEvent (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onEvent, looked up on first call and cached for this invoker instance.
			/// </summary>
			IntPtr id_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_;
			public unsafe void OnEvent (global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0)
			{
				// The lookup uses class_ref, the object's own class, so it resolves the method
				// that class actually implements.
				if (id_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_ == IntPtr.Zero)
					id_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_ = JNIEnv.GetMethodID (class_ref, "onEvent", "(Lanet/channel/strategy/dispatch/DispatchEvent;)V");
				JValue* __args = stackalloc JValue [1];
				// A null event is passed to Java as null.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onEvent_Lanet_channel_strategy_dispatch_DispatchEvent_, __args);
			}

		}
		
		/// <summary>
		/// Carries one DispatchEvent to managed EventHandler subscribers. P0 exposes the event
		/// passed to the constructor.
		/// </summary>
		public class DispatchEventEventArgs : global::System.EventArgs {
			public DispatchEventEventArgs (global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0)
			{
				this.p0 = p0;
			}
			
			global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0;
			public global::Anet.Channel.Strategy.Dispatch.DispatchEvent P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// A managed listener with its own Java peer class, so Java can hold it and call onEvent.
		/// Each call is turned into a raise of Handler with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/anet/channel/strategy/dispatch/HttpDispatcher_IDispatchEventListenerImplementor")]
		internal sealed class IDispatchEventListenerImplementor : global::Java.Lang.Object, IDispatchEventListener {

			object sender;

			/// <summary>
			/// The Java instance is built in two steps. StartCreateInstance allocates it and
			/// supplies the handle the base constructor takes over, then FinishCreateInstance runs
			/// the no-argument Java constructor.
			/// </summary>
			public IDispatchEventListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/anet/channel/strategy/dispatch/HttpDispatcher_IDispatchEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			
			/// <summary>
			/// Called when Java invokes onEvent. If no handler is attached, the event is dropped.
			/// </summary>
			public void OnEvent (global::Anet.Channel.Strategy.Dispatch.DispatchEvent p0)
			{
				// Copies the delegate first, so a handler removed on another thread between the
				// check and the call cannot cause a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DispatchEventEventArgs (p0));
			}
			/// <summary>
			/// Subscribers to call for each event. The sender given to the constructor is passed as
			/// the sender argument.
			/// </summary>
			public System.EventHandler<DispatchEventEventArgs> Handler;
			
			/// <summary>
			/// True when no handler is attached. The argument must not be null, because its Handler
			/// field is read directly.
			/// </summary>
			internal static bool __IsEmpty (IDispatchEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
