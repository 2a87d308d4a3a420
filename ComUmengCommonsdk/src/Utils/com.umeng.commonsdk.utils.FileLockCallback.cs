using System;
using Android.Runtime;

namespace Com.Umeng.Commonsdk.Utils
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']"
	[Register ("com/umeng/commonsdk/utils/FileLockCallback", "", "Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker")]
	public interface IFileLockCallback : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register ("onFileLock", "(Ljava/io/File;I)Z", "GetOnFileLock_Ljava_io_File_IHandler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, ZenraRel")]
		bool OnFileLock (global::Java.IO.File p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFileLock", "(Ljava/lang/String;)Z", "GetOnFileLock_Ljava_lang_String_Handler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, ZenraRel")]
		bool OnFileLock (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.commonsdk.utils']/interface[@name='FileLockCallback']/method[@name='onFileLock' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("onFileLock", "(Ljava/lang/String;Ljava/lang/Object;)Z", "GetOnFileLock_Ljava_lang_String_Ljava_lang_Object_Handler:Com.Umeng.Commonsdk.Utils.IFileLockCallbackInvoker, ZenraRel")]
		bool OnFileLock (string p0, global::Java.Lang.Object p1);
	}
}
