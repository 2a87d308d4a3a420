/*
 * Gives the runtime a concrete type for wrapping a Java StatObject whose class has no managed
 * binding of its own, since StatObject is abstract and cannot be instantiated.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Anet.Channel.Statist
{
	[global::Android.Runtime.Register ("anet/channel/statist/StatObject", DoNotGenerateAcw=true)]
	internal class StatObjectInvoker : StatObject {

		public StatObjectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The invoker keeps its own table for its own managed type. ThresholdClass is not
		/// overridden, so the class handle still comes from StatObject's table, which names the
		/// same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("anet/channel/statist/StatObject", typeof (StatObjectInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
