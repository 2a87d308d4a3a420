// Stand-in for the Java class com.ut.mini.internal.CustomDNS: resolves the analytics servers'
// URLs through the resolver the app sets; without one there is no custom answer (null) and the
// system's DNS is used.
using Java.Interop;

namespace com.ut.mini.@internal
{
    [JavaClass ("com/ut/mini/internal/CustomDNS")]
    sealed class CustomDNS : JavaInstance
    {
        static readonly CustomDNS instance = (CustomDNS) JavaRuntime.Add (new CustomDNS ());

        JavaInstance resolver;

        [JavaMethod ("instance", "()Lcom/ut/mini/internal/CustomDNS;")]
        public static CustomDNS Instance () => instance;

        [JavaMethod ("setDnsResolver", "(Lcom/ut/mini/internal/CustomDNS$IDnsResolver;)V")]
        public void SetDnsResolver (JavaInstance value) => resolver = value;

        /// <summary>The addresses the resolver gives for the URL.</summary>
        [JavaMethod ("resolveUrl", "(Ljava/lang/String;)[Ljava/lang/String;")]
        public string [] ResolveUrl (string url)
        {
            var r = resolver;
            if (r == null || url == null)
                return null;
            return JavaRuntime.FromNatural (r.Call ("resolveUrl", "(Ljava/lang/String;)[Ljava/lang/String;", url), typeof (string [])) as string [];
        }
    }
}
