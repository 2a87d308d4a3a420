/*
 * Wraps the Java class anet.channel.strategy.dispatch.DispatchEvent, which carries an int event
 * type and an arbitrary Java object. Within this class, Dnsfail (0) and Dnssuccess (1) are the
 * named event-type values. Both EventType and ExtraObject read and write the Java instance's
 * fields directly through _members on every access, so no managed copy can fall out of step. The
 * constructor passes both values to the Java constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Anet.Channel.Strategy.Dispatch{
	// Metadata.xml XPath class reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']"
	[global::Android.Runtime.Register ("anet/channel/strategy/dispatch/DispatchEvent", DoNotGenerateAcw=true)]
	public class DispatchEvent : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']/field[@name='DNSFAIL']"
		[Register ("DNSFAIL")]
		public const int Dnsfail = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']/field[@name='DNSSUCCESS']"
		[Register ("DNSSUCCESS")]
		public const int Dnssuccess = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']/field[@name='eventType']"
		[Register ("eventType")]
		public int EventType {
			// Reads the Java int field each time; "I" is the JNI descriptor for int.
			get {
				return _members.InstanceFields.GetInt32Value ("eventType.I", this);
			}
			set {
				// Writes straight into the Java object, so Java code sees the new value at once.
				_members.InstanceFields.SetValue ("eventType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']/field[@name='extraObject']"
		[Register ("extraObject")]
		public global::Java.Lang.Object ExtraObject {
			get {
				// Returns the managed peer for the object stored in the Java field and takes over
				// the local reference returned by GetObjectValue.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceFields.GetObjectValue ("extraObject.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Makes a local reference for the new value and deletes it once the field holds
				// the object, including when SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("extraObject.Ljava/lang/Object;", this, new JniObjectReference (native_value)); 
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anet.channel.strategy.dispatch']/class[@name='DispatchEvent']/constructor[@name='DispatchEvent' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object']]"
		[Register (".ctor", "(ILjava/lang/Object;)V", "")]
		public unsafe DispatchEvent (int p0, global::Java.Lang.Object p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If this peer already has a Java object, no second one is constructed.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int is passed by value. A null p1 becomes IntPtr.Zero, which Java receives
				// as a null reference.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/Object;)V", GetType (), __args);
				// The handle is set before the Java constructor is finished, so the peer is bound
				// to its Java object during construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/Object;)V", this, __args);
			} finally {
				// Keeps p1 alive until the Java constructor has used its handle.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Member lookup table bound to "anet/channel/strategy/dispatch/DispatchEvent". The field
		/// accessors and the constructor all go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/strategy/dispatch/DispatchEvent", typeof (DispatchEvent));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited Java.Lang.Object operations at this class's member table.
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
		/// Used when an existing Java DispatchEvent reference is wrapped; no Java constructor runs.
		/// </summary>
		protected DispatchEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
