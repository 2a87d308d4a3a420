using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.VPNService;
using SuperBrowserShared;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The proxy tunnels of a store's line, run by their services: the TLS relay
    /// (SSLProxyNativeStunelService, ZxSTunnel) and the SSH tunnel (SSHProxyService). The proxy is
    /// a listener of the test that reads what the tunnel sends first.
    /// </summary>
    [Collection ("App")]
    public class ProxyTunnelTests : IClassFixture<BackEnd>, IDisposable
    {
        readonly TcpListener proxy = new TcpListener (IPAddress.Loopback, 0);

        public ProxyTunnelTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            proxy.Start ();
        }

        public void Dispose ()
        {
            foreach (var type in new [] { typeof (SSLProxyNativeStunelService), typeof (SSHProxyService) })
                AndroidApp.This.StopService (new Intent (AndroidApp.This, type));
            ServerApiTests.WaitFor (() => !ActivityThread.Services.Any (s => s is SSLProxyNativeStunelService || s is SSHProxyService));
            ZxSTunnelConfig.cleanFile ();
            File.Delete (SSHProxyService.configPath);
            proxy.Stop ();
        }

        int ProxyPort => ((IPEndPoint) proxy.LocalEndpoint).Port;

        static int FreePort ()
        {
            var l = new TcpListener (IPAddress.Loopback, 0);
            l.Start ();
            var port = ((IPEndPoint) l.LocalEndpoint).Port;
            l.Stop ();
            return port;
        }

        async Task<byte []> FirstBytes (int count)
        {
            using (var accepted = await proxy.AcceptTcpClientAsync ().WaitAsync (TimeSpan.FromSeconds (10))) {
                var buffer = new byte [count];
                var stream = accepted.GetStream ();
                for (int read = 0; read < count;)
                    read += await stream.ReadAsync (buffer, read, count - read).WaitAsync (TimeSpan.FromSeconds (10));
                return buffer;
            }
        }

        [Fact]
        public async Task TheTlsRelayTakesConnectionsOnItsLocalPortAndOpensTlsToTheProxy ()
        {
            int local = FreePort ();
            ZxSTunnelConfig.saveConfig ("101", "127.0.0.1", ProxyPort, local);
            SSLProxyNativeStunelService.StartService ();
            ServerApiTests.WaitFor (() => { try { using (new TcpClient ("127.0.0.1", local)) return true; } catch (SocketException) { return false; } });
            _ = await FirstBytes (1);

            using (var browser = new TcpClient ("127.0.0.1", local)) {
                var hello = await FirstBytes (3);
                Assert.Equal (new byte [] { 0x16, 0x03 }, hello.Take (2));
            }
        }

        [Fact]
        public async Task TheSshTunnelConnectsToTheProxyAsAnSshClientAndNothingRunsWithoutItsSettings ()
        {
            SSHProxyService.StartService ();
            ActivityThread.WaitForIdle ();
            Assert.DoesNotContain (ActivityThread.Services, s => s is SSHProxyService);

            File.WriteAllText (SSHProxyService.configPath, new JObject {
                ["ip"] = "127.0.0.1", ["port"] = ProxyPort, ["username"] = "proxy", ["password"] = "secret", ["localPort"] = FreePort (),
            }.ToString ());
            SSHProxyService.StartService ();

            Assert.Equal ("SSH-2.0-", Encoding.ASCII.GetString (await FirstBytes (8)));
        }
    }
}
