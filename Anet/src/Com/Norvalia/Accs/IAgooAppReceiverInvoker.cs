/*
 * Lets managed code call the abstract members of a Java com/norvalia/accs/IAgooAppReceiver object
 * through JNI. The constructor wraps an existing JNI handle. Each member resolves its Java method
 * by name and signature in the shared _members table, invokes it on that handle, and converts
 * strings between managed and Java form.
 */
#pragma warning disable 1591

namespace Com.Norvalia.Accs {
	[Android.Runtime.RegisterAttribute ("com/norvalia/accs/IAgooAppReceiver", DoNotGenerateAcw=true)]
	internal class IAgooAppReceiverInvoker : global::Com.Norvalia.Accs.IAgooAppReceiver {

		public IAgooAppReceiverInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Shared by all instances; both members below resolve their Java methods through this
		/// table.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members =  new Android.Runtime.XAPeerMembers ("com/norvalia/accs/IAgooAppReceiver", typeof (IAgooAppReceiverInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Appkey {
			[global::Android.Runtime.RegisterAttribute ("getAppkey", "()Ljava/lang/String;", "GetGetAppkeyHandler")]
			get {
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it after building the managed string.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getAppkey.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("onBindApp", "(ILjava/lang/String;)V", "GetOnBindApp_ILjava_lang_String_Handler")]
		public override unsafe void OnBindApp (int p0, string p1)
		{
			// Creates a Java string local reference; the finally block deletes it even if the call
			// throws.
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two argument slots on the stack, ordered as in the signature: the int first,
				// then the string reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onBindApp.(ILjava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
