/*
 * Binds the Java class NetworkStat with a static accessor and a public no-argument constructor.
 * GetNetworkStat calls the Java static method getNetworkStat and wraps its result as INetworkStat.
 * The constructor first checks for an existing handle, then creates the Java object in three
 * ordered steps: allocate through _members, store the handle on this wrapper, and run the Java
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anetwork.Channel.Stat {

	// Metadata.xml XPath class reference: path="/api/package[@name='anetwork.channel.stat']/class[@name='NetworkStat']"
	[global::Android.Runtime.Register ("anetwork/channel/stat/NetworkStat", DoNotGenerateAcw=true)]
	public class NetworkStat : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected NetworkStat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Declared after its first use, which is fine because static initializers run before any
		/// static member of the class is reached.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anetwork/channel/stat/NetworkStat", typeof (NetworkStat));

		// Metadata.xml XPath method reference: path="/api/package[@name='anetwork.channel.stat']/class[@name='NetworkStat']/method[@name='getNetworkStat' and count(parameter)=0]"
		[Register ("getNetworkStat", "()Lanetwork/channel/stat/INetworkStat;", "")]
		public static unsafe global::Anetwork.Channel.Stat.INetworkStat? GetNetworkStat ()
		{
			// Passes null for the arguments since the Java method takes none; the result may be
			// null, hence the nullable return type, and TransferLocalRef lets the wrapper free the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Anetwork.Channel.Stat.INetworkStat> (_members.StaticMethods.InvokeObjectMethod ("getNetworkStat.()Lanetwork/channel/stat/INetworkStat;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='anetwork.channel.stat']/class[@name='NetworkStat']/constructor[@name='NetworkStat' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkStat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when a Java instance already backs this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than typeof(NetworkStat) lets a managed subclass get an
			// instance of its own Java peer class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java constructor
			// on this instance.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
