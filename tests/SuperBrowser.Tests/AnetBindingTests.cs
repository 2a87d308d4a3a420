/*
 * Checks that CustomDNS, reached through its singleton, answers lookups from whatever resolver the
 * app registers, and returns null when none is set.
 */
using Com.UT.Mini.Internal;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>Anet's bindings as a C# caller uses them, reaching the Java classes of stubs/JavaSdk.</summary>
    [Collection ("JavaSdk")]
    public class AnetBindingTests
    {
        class Resolver : Java.Lang.Object, CustomDNS.IDnsResolver
        {
            public string [] ResolveUrl (string url) => url.Contains ("example.com") ? new [] { "10.0.0.7" } : null;
        }

        [Fact]
        public void CustomDnsAsksTheAppsResolver ()
        {
            var dns = CustomDNS.Instance ();
            dns.SetDnsResolver (null);
            Assert.Null (dns.ResolveUrl ("http://www.example.com/"));
            dns.SetDnsResolver (new Resolver ());
            Assert.Equal (new [] { "10.0.0.7" }, dns.ResolveUrl ("http://www.example.com/"));
            // Clearing the resolver again stops this test's resolver from answering lookups in
            // later tests that share the singleton.
            dns.SetDnsResolver (null);
        }
    }
}
