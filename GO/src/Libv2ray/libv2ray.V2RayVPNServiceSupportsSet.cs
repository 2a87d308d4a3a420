using System;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Libv2ray {
	// Metadata.xml XPath interface reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']"
	[global::Android.Runtime.Register ("libv2ray/V2RayVPNServiceSupportsSet", "", "Libv2ray.IV2RayVPNServiceSupportsSetInvoker")]
	public partial interface IV2RayVPNServiceSupportsSet : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']/method[@name='onEmitStatus' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onEmitStatus", "(JLjava/lang/String;)J", "GetOnEmitStatus_JLjava_lang_String_Handler:Libv2ray.IV2RayVPNServiceSupportsSetInvoker, RensaTec")]
		long OnEmitStatus (long p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']/method[@name='prepare' and count(parameter)=0]"
		[global::Android.Runtime.Register ("prepare", "()J", "GetPrepareHandler:Libv2ray.IV2RayVPNServiceSupportsSetInvoker, RensaTec")]
		long Prepare ();

		// Metadata.xml XPath method reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']/method[@name='protect' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("protect", "(J)J", "GetProtect_JHandler:Libv2ray.IV2RayVPNServiceSupportsSetInvoker, RensaTec")]
		long Protect (long p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']/method[@name='setup' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setup", "(Ljava/lang/String;)J", "GetSetup_Ljava_lang_String_Handler:Libv2ray.IV2RayVPNServiceSupportsSetInvoker, RensaTec")]
		long Setup (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='libv2ray']/interface[@name='V2RayVPNServiceSupportsSet']/method[@name='shutdown' and count(parameter)=0]"
		[global::Android.Runtime.Register ("shutdown", "()J", "GetShutdownHandler:Libv2ray.IV2RayVPNServiceSupportsSetInvoker, RensaTec")]
		long Shutdown ();

	} // Libv2ray.IV2RayVPNServiceSupportsSet
}
