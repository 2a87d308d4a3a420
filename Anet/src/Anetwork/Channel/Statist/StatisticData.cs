/*
 * Exposes the Java class anetwork.channel.statist.StatisticData to managed code as a peer object.
 * Its properties read and write the Java instance's fields through JNI, and its two methods call
 * the matching Java methods. All access goes through the shared static _members table, which finds
 * each field or method by a "name.signature" key, so those strings must match the Java class
 * exactly. FilledBy and SumNetStat each have a lazily created delegate that wraps a static n_
 * callback; the callback turns raw JNI pointers back into managed objects and calls the virtual
 * method, so Java can reach a managed override. The public constructor allocates the Java object
 * unless a handle is already set, while the protected one wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Statist {

	// Metadata.xml XPath class reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']"
	[global::Android.Runtime.Register ("anetwork/channel/statist/StatisticData", DoNotGenerateAcw=true)]
	public class StatisticData : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// Returns the JNI class handle from the same peer type that _members resolved, so it
		/// always matches the registered Java class name; the new modifier hides the base member of
		/// the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the one static table, so every instance of this type shares the same cached
		/// class and member lookups; the attributes only hide the property from debugger and editor
		/// listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This and ThresholdType both come from _members and give the base Java.Lang.Object the
		/// Java class handle and managed type that this binding was built for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this peer takes over the
		/// given reference or leaves it with the caller, and no Java constructor runs.
		/// </summary>
		protected StatisticData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the Java class name and the managed type. Each accessor and
		/// call below passes a string key into this table, so a wrong key surfaces only at run
		/// time, when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/statist/StatisticData", typeof (StatisticData));

		/// <summary>
		/// Cached callback delegate; it stays null until the handler getter below first runs, and
		/// is then reused.
		/// </summary>
		static Delegate cb_filledBy_Lanet_channel_statist_RequestStatistic_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on FilledBy names this method, so the runtime calls it to get the
		/// native entry point for Java's filledBy. The null check builds the wrapper on first use
		/// and returns the cached one after that.
		/// </summary>
		static Delegate GetFilledBy_Lanet_channel_statist_RequestStatistic_Handler ()
		{
			if (cb_filledBy_Lanet_channel_statist_RequestStatistic_ == null)
				cb_filledBy_Lanet_channel_statist_RequestStatistic_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FilledBy_Lanet_channel_statist_RequestStatistic_);
			return cb_filledBy_Lanet_channel_statist_RequestStatistic_;
		}

		/// <summary>
		/// Java reaches managed code here: jnienv is the JNI environment, native__this the Java
		/// receiver and native_p0 the argument. Both lookups use DoNotTransfer because the JNI call
		/// only lends these references for its duration, so this callback must not free them.
		/// </summary>
		static void n_FilledBy_Lanet_channel_statist_RequestStatistic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The ! asserts a non-null peer, since a Java instance method always has a receiver;
			// p0, by contrast, keeps a possible null and is passed on as is.
			Anetwork.Channel.Statist.StatisticData __this = global::Java.Lang.Object.GetObject<Anetwork.Channel.Statist.StatisticData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Anet.Channel.Statist.RequestStatistic? p0 = global::Java.Lang.Object.GetObject<global::Anet.Channel.Statist.RequestStatistic> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass override of FilledBy runs when Java invokes
			// filledBy.
			__this.FilledBy (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/method[@name='filledBy' and count(parameter)=1 and parameter[1][@type='anet.channel.statist.RequestStatistic']]"
		[Register ("filledBy", "(Lanet/channel/statist/RequestStatistic;)V", "GetFilledBy_Lanet_channel_statist_RequestStatistic_Handler")]
		public virtual unsafe void FilledBy (global::Anet.Channel.Statist.RequestStatistic? p0)
		{
			try {
				// Reserves one JNI argument slot on the stack, with no heap allocation; it is
				// valid only during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes IntPtr.Zero, which Java sees as a null reference; otherwise
				// the peer's JNI handle is passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Resolves filledBy by name and signature and invokes it virtually on the Java
				// object, so an override on the Java side is honoured.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("filledBy.(Lanet/channel/statist/RequestStatistic;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns; without it the peer could be
				// collected after its Handle was read, while Java still uses that reference.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the sumNetStat callback, filled on the first call to the handler
		/// getter below.
		/// </summary>
		static Delegate cb_sumNetStat;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the filledBy handler, but the delegate type takes only the
		/// environment and receiver and returns a pointer.
		/// </summary>
		static Delegate GetSumNetStatHandler ()
		{
			if (cb_sumNetStat == null)
				cb_sumNetStat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SumNetStat);
			return cb_sumNetStat;
		}

		/// <summary>
		/// Lets Java call a managed SumNetStat override; the managed string result has to go back
		/// to Java as a JNI string reference.
		/// </summary>
		static IntPtr n_SumNetStat (IntPtr jnienv, IntPtr native__this)
		{
			Anetwork.Channel.Statist.StatisticData __this = global::Java.Lang.Object.GetObject<Anetwork.Channel.Statist.StatisticData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.NewString builds the Java string handed back as the method's return value, so
			// the text is copied out of managed memory before returning.
			return JNIEnv.NewString (__this.SumNetStat ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/method[@name='sumNetStat' and count(parameter)=0]"
		[Register ("sumNetStat", "()Ljava/lang/String;", "GetSumNetStatHandler")]
		public virtual unsafe string? SumNetStat ()
		{
			// The key joins the Java method name with its JNI signature: no arguments, returns
			// java.lang.String.
			const string __id = "sumNetStat.()Ljava/lang/String;";
			// No arguments, so null is passed where the argument array would go.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes GetString release the returned local reference after copying
			// its text, so no JNI reference is left behind per call.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='api_v']"
		[Register ("api_v")]
		public string? ApiV {
			get {
				// The "Ljava/lang/String;" part of the key means this field holds a Java String
				// object, not a primitive.
				const string __id = "api_v.Ljava/lang/String;";
				// Yields a local reference to the string currently stored in the Java field.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Copies the text into a managed string and, through TransferLocalRef, frees that
				// local reference.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "api_v.Ljava/lang/String;";
				// Each assignment creates a fresh Java string from the managed value.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Stores the string in the Java field, which keeps its own reference to it, so
					// the local one is no longer needed afterwards.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Frees the temporary local reference in finally, so it is released even if
					// SetValue throws; many sets in a loop would otherwise fill the JNI local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='cacheTime']"
		[Register ("cacheTime")]
		public long CacheTime {
			get {
				// "J" is the JNI signature for a Java long, the same 64 bits as C# long, so the
				// value needs no conversion.
				const string __id = "cacheTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "cacheTime.J";
				// The long overload of SetValue writes the primitive straight into the field;
				// unlike the string setters there is no reference to free.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='connectionType']"
		[Register ("connectionType")]
		public string? ConnectionType {
			get {
				const string __id = "connectionType.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "connectionType.Ljava/lang/String;";
				// Same string-setter steps as ApiV: new Java string, store it, then always free
				// the local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='dataSpeed']"
		[Register ("dataSpeed")]
		public long DataSpeed {
			get {
				const string __id = "dataSpeed.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "dataSpeed.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='dnsTime']"
		[Register ("dnsTime")]
		public int DnsTime {
			get {
				// "I" marks a 32-bit Java int, read with GetInt32Value; the type letter is part of
				// the key, so a key with another letter would not find this field.
				const string __id = "dnsTime.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "dnsTime.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='firstDataTime']"
		[Register ("firstDataTime")]
		public long FirstDataTime {
			get {
				const string __id = "firstDataTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "firstDataTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='host']"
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

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='ip_port']"
		[Register ("ip_port")]
		public string? IpPort {
			get {
				const string __id = "ip_port.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ip_port.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='isDNSTimeout']"
		[Register ("isDNSTimeout")]
		public int IsDNSTimeout {
			get {
				const string __id = "isDNSTimeout.I";
				// Exposed as int, not bool, because the Java field's signature is I; any integer
				// the Java side writes comes back unchanged.
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "isDNSTimeout.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='isRequestSuccess']"
		[Register ("isRequestSuccess")]
		public bool IsRequestSuccess {
			get {
				// "Z" is the JNI signature for a Java boolean, read by GetBooleanValue into a C#
				// bool.
				const string __id = "isRequestSuccess.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "isRequestSuccess.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='isSpdy']"
		[Register ("isSpdy")]
		public bool IsSpdy {
			get {
				const string __id = "isSpdy.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "isSpdy.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='isSSL']"
		[Register ("isSSL")]
		public bool IsSSL {
			get {
				const string __id = "isSSL.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "isSSL.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='netStatSum']"
		[Register ("netStatSum")]
		public string? NetStatSum {
			get {
				// Reads the stored netStatSum field directly; it does not call the SumNetStat
				// method, so the two can differ.
				const string __id = "netStatSum.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "netStatSum.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='netTime']"
		[Register ("netTime")]
		public long NetTime {
			get {
				const string __id = "netTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "netTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='oneWayTime_AEngine']"
		[Register ("oneWayTime_AEngine")]
		public long OneWayTimeAEngine {
			get {
				// The key must keep the underscore of the Java field name oneWayTime_AEngine, even
				// though the C# property name drops it.
				const string __id = "oneWayTime_AEngine.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "oneWayTime_AEngine.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='oneWayTime_ANet']"
		[Register ("oneWayTime_ANet")]
		public long OneWayTimeANet {
			get {
				const string __id = "oneWayTime_ANet.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "oneWayTime_ANet.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='oneWayTime_Jni']"
		[Register ("oneWayTime_Jni")]
		public long OneWayTimeJni {
			get {
				const string __id = "oneWayTime_Jni.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "oneWayTime_Jni.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='postBodyTime']"
		[Register ("postBodyTime")]
		public long PostBodyTime {
			get {
				const string __id = "postBodyTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "postBodyTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='processTime']"
		[Register ("processTime")]
		public long ProcessTime {
			get {
				const string __id = "processTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "processTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='recDataTime']"
		[Register ("recDataTime")]
		public long RecDataTime {
			get {
				const string __id = "recDataTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "recDataTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='receiveDataTime']"
		[Register ("receiveDataTime")]
		public long ReceiveDataTime {
			get {
				const string __id = "receiveDataTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "receiveDataTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='redirectTime']"
		[Register ("redirectTime")]
		public int RedirectTime {
			get {
				const string __id = "redirectTime.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "redirectTime.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='responseBodySize']"
		[Register ("responseBodySize")]
		public long ResponseBodySize {
			get {
				const string __id = "responseBodySize.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "responseBodySize.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='resultCode']"
		[Register ("resultCode")]
		public int ResultCode {
			get {
				const string __id = "resultCode.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "resultCode.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='retryTime']"
		[Register ("retryTime")]
		public int RetryTime {
			get {
				const string __id = "retryTime.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "retryTime.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='rtt']"
		[Register ("rtt")]
		public long Rtt {
			get {
				// A long field read and written through the same J-keyed accessors as the other
				// 64-bit values.
				const string __id = "rtt.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "rtt.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='sendBeforeTime']"
		[Register ("sendBeforeTime")]
		public long SendBeforeTime {
			get {
				const string __id = "sendBeforeTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "sendBeforeTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='sendSize']"
		[Register ("sendSize")]
		public long SendSize {
			get {
				const string __id = "sendSize.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "sendSize.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='serverRT']"
		[Register ("serverRT")]
		public long ServerRT {
			get {
				const string __id = "serverRT.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "serverRT.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='spdyWaitTime']"
		[Register ("spdyWaitTime")]
		public long SpdyWaitTime {
			get {
				const string __id = "spdyWaitTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "spdyWaitTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='tcpConnTime']"
		[Register ("tcpConnTime")]
		public long TcpConnTime {
			get {
				const string __id = "tcpConnTime.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "tcpConnTime.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='tcpLinkDate']"
		[Register ("tcpLinkDate")]
		public long TcpLinkDate {
			get {
				const string __id = "tcpLinkDate.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "tcpLinkDate.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='timeoutType']"
		[Register ("timeoutType")]
		public string? TimeoutType {
			get {
				// Same local-reference handling as the other string getters: copy the text, then
				// release the reference.
				const string __id = "timeoutType.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "timeoutType.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/field[@name='totalSize']"
		[Register ("totalSize")]
		public long TotalSize {
			get {
				// Read from the Java field on every access; nothing is cached on the managed side.
				const string __id = "totalSize.J";
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			set {
				const string __id = "totalSize.J";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anetwork.channel.statist']/class[@name='StatisticData']/constructor[@name='StatisticData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StatisticData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only when a Java object already exists and this peer is being
			// attached to it; returning then avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() means a managed subclass gets its own Java counterpart class
			// created instead of a plain StatisticData.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes over the new local reference as this peer's handle before the Java constructor
			// runs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor "()V" on the allocated object; it must follow
			// StartCreateInstance and SetHandle in this order.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
