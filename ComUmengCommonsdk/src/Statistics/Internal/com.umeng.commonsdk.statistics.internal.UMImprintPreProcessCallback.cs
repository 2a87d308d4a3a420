using System;
using Android.Runtime;

namespace Com.Umeng.Commonsdk.Statistics.Internal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintPreProcessCallback']"
	[Register ("com/umeng/commonsdk/statistics/internal/UMImprintPreProcessCallback", "", "Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallbackInvoker")]
	public interface IUMImprintPreProcessCallback : IJavaObject, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.statistics.internal']/interface[@name='UMImprintPreProcessCallback']/method[@name='onPreProcessImprintKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onPreProcessImprintKey", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetOnPreProcessImprintKey_Ljava_lang_String_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Statistics.Internal.IUMImprintPreProcessCallbackInvoker, ZenraRel")]
		bool OnPreProcessImprintKey (string p0, string p1);
	}
}
