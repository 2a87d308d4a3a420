/*
 * Turns a Java config-change callback into a .NET event: the Java peer made in the constructor
 * calls OnReportConfigChanged, which raises Handler with the stored sender.
 */
using System;
using Android.Runtime;

namespace Com.Ixvonex.Sdk.Android.Push.Beacon {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixvonex.sdk.android.push.beacon']/interface[@name='IPushConfigChangeListener']"
	[global::Android.Runtime.Register ("mono/com/ixvonex/sdk/android/push/beacon/PushConfigChangeListenerImplementor")]
	internal sealed class IPushConfigChangeListenerImplementor : global::Java.Lang.Object, global::Com.Ixvonex.Sdk.Android.Push.Beacon.IPushConfigChangeListener {
		object sender;

		public IPushConfigChangeListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ixvonex/sdk/android/push/beacon/PushConfigChangeListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Finishes the Java peer creation started in the base call, using the same no-argument
			// signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<PushConfigChangeEventArgs> Handler;

		public void OnReportConfigChanged (bool p0)
		{
			// Copying to a local means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PushConfigChangeEventArgs (p0));
		}

		internal static bool __IsEmpty (IPushConfigChangeListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
