using Android.Runtime;

namespace Com.Umeng.Commonsdk.Framework
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']"
	[Register ("com/umeng/commonsdk/framework/UMSenderStateNotify", "", "Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker")]
	public interface IUMSenderStateNotify : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']/method[@name='onConnectionAvailable' and count(parameter)=0]"
		[Register ("onConnectionAvailable", "()V", "GetOnConnectionAvailableHandler:Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker, ZenraRel")]
		void OnConnectionAvailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.framework']/interface[@name='UMSenderStateNotify']/method[@name='onSenderIdle' and count(parameter)=0]"
		[Register ("onSenderIdle", "()V", "GetOnSenderIdleHandler:Com.Umeng.Commonsdk.Framework.IUMSenderStateNotifyInvoker, ZenraRel")]
		void OnSenderIdle ();
	}
}
