/*
 * Binds the Java class anet.channel.strategy.StrategyTemplate: a static Instance getter and two
 * virtual methods, GetConnProtocol and RegisterConnProtocol. Calls from .NET go to Java through
 * InvokeVirtual* with a stack-allocated argument array. Each virtual method's Register attribute
 * names a Get...Handler method. That method lazily creates and caches a delegate for an n_ method,
 * which Java can call to reach the managed object. The n_ method looks up the managed peer,
 * converts the JNI arguments, and calls the virtual C# method, so a managed override is what runs.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Anet.Channel.Strategy{
	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.strategy']/class[@name='StrategyTemplate']"
	[global::Android.Runtime.Register ("anet/channel/strategy/StrategyTemplate", DoNotGenerateAcw=true)]
	public class StrategyTemplate : global::Java.Lang.Object {
		static Delegate cb_getConnProtocol_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetConnProtocol_Ljava_lang_String_Handler ()
		{
			// A delegate is built only while the cache is null, so each later request returns the
			// same instance.
			if (cb_getConnProtocol_Ljava_lang_String_ == null)
				cb_getConnProtocol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr>) n_GetConnProtocol_Ljava_lang_String_);
			return cb_getConnProtocol_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for a call arriving from Java. Incoming references are borrowed, hence
		/// DoNotTransfer for both the object and the string.
		/// </summary>
		static IntPtr n_GetConnProtocol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Anet.Channel.Strategy.StrategyTemplate __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.StrategyTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override's result is returned. The result is
			// converted to a new local reference, which is handed back to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetConnProtocol (p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_registerConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_;
#pragma warning disable 0169
		static Delegate GetRegisterConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_Handler ()
		{
			if (cb_registerConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_ == null)
				cb_registerConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_ = JNINativeWrapper.CreateDelegate ((System.Action<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr>) n_RegisterConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_);
			return cb_registerConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_;
		}

		/// <summary>
		/// Java-to-managed entry for registerConnProtocol. It converts the string and the
		/// ConnProtocol peer without taking ownership of either reference.
		/// </summary>
		static void n_RegisterConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Anet.Channel.Strategy.StrategyTemplate __this = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.StrategyTemplate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Anet.Channel.Strategy.ConnProtocol p1 = global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.ConnProtocol> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual C# method, so a subclass override receives the call.
			__this.RegisterConnProtocol (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anet.channel.strategy']/class[@name='StrategyTemplate']/constructor[@name='StrategyTemplate' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StrategyTemplate () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Uses the runtime type so that a managed subclass gets a matching Java object. The
			// handle is then bound before FinishCreateInstance completes the Java constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Calls the Java static getInstance() on each read and wraps whatever object it returns.
		/// </summary>
		public static unsafe global::Anet.Channel.Strategy.StrategyTemplate Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy']/class[@name='StrategyTemplate']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lanet/channel/strategy/StrategyTemplate;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.StrategyTemplate> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lanet/channel/strategy/StrategyTemplate;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy']/class[@name='StrategyTemplate']/method[@name='getConnProtocol' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getConnProtocol", "(Ljava/lang/String;)Lanet/channel/strategy/ConnProtocol;", "GetGetConnProtocol_Ljava_lang_String_Handler")]
		public virtual unsafe global::Anet.Channel.Strategy.ConnProtocol GetConnProtocol (string p0)
		{
			// The Java string is a local reference that the finally block deletes whether the call
			// succeeds or throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Invokes getConnProtocol virtually on this object's Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getConnProtocol.(Ljava/lang/String;)Lanet/channel/strategy/ConnProtocol;", this, __args);
				// Wraps the returned Java object as a ConnProtocol and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Anet.Channel.Strategy.ConnProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='anet.channel.strategy']/class[@name='StrategyTemplate']/method[@name='registerConnProtocol' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='anet.channel.strategy.ConnProtocol']]"
		[Register ("registerConnProtocol", "(Ljava/lang/String;Lanet/channel/strategy/ConnProtocol;)V", "GetRegisterConnProtocol_Ljava_lang_String_Lanet_channel_strategy_ConnProtocol_Handler")]
		public virtual unsafe void RegisterConnProtocol (string p0, global::Anet.Channel.Strategy.ConnProtocol p1)
		{
			// Converts p0 to a Java string whose local reference is released in the finally block.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null p1 becomes IntPtr.Zero, which Java receives as null. The cast to
				// Java.Lang.Object is used to reach the handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("registerConnProtocol.(Ljava/lang/String;Lanet/channel/strategy/ConnProtocol;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1 alive until Java has finished with its handle.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Member lookup table for "anet/channel/strategy/StrategyTemplate", shared by the
		/// constructor, Instance and both virtual methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/strategy/StrategyTemplate", typeof (StrategyTemplate));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited Java.Lang.Object operations this class's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an existing Java StrategyTemplate reference, for example the one returned by
		/// Instance, without running a Java constructor.
		/// </summary>
		protected StrategyTemplate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
