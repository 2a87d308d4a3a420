using System;
using Android.Runtime;

namespace Com.Umeng.Commonsdk.Statistics.Internal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintChangeCallback']"
	[Register ("com/umeng/commonsdk/statistics/internal/UMImprintChangeCallback", "", "Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintChangeCallbackInvoker")]
	public interface IUMImprintChangeCallback : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintChangeCallback']/method[@name='onImprintValueChanged' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onImprintValueChanged", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnImprintValueChanged_Ljava_lang_String_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintChangeCallbackInvoker, ZenraRel")]
		void OnImprintValueChanged (string p0, string p1);
	}
}
