using System;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace GO {
	// Metadata.xml XPath interface reference: path="/api/package[@name='go']/interface[@name='Error']"
	[global::Android.Runtime.Register ("go/error", "", "GO.IErrorInvoker")]
	public partial interface IError : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='go']/interface[@name='Error']/method[@name='Error' and count(parameter)=0]"
		[global::Android.Runtime.Register ("error", "()Ljava/lang/String;", "GetErrorHandler:GO.IErrorInvoker, RensaTec")]
		string Error ();

	} // GO.IError
}
