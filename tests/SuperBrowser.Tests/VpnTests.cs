/*
 * Starts the app's VPN service and its proxy-only variant with a core config whose SOCKS inbound
 * forwards to a listener of the test. It then checks the tunnel settings and that traffic reaches
 * that listener. xUnit builds the class anew for each test. The constructor prepares a signed-in
 * app with the browser package installed. Dispose shuts both services down, waits until neither
 * runs and clears the device. initService writes the status and core config files that
 * shutDownService later removes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowser.VPNService;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The VPN of a video-verification line (TordeRaVpnService) and the proxy-only core
    /// (TordeRaProxyOnlyService), with the V2Ray core driving the app's callbacks; the core's
    /// server is a listener of the test.
    /// </summary>
    [Collection ("App")]
    public class VpnTests : IClassFixture<BackEnd>, IDisposable
    {
        /// <summary>
        /// The core's outbound target; port 0 lets the system choose, and the chosen port is read
        /// back from LocalEndpoint.
        /// </summary>
        readonly TcpListener server = new TcpListener (IPAddress.Loopback, 0);
        /// <summary>
        /// A free port found at construction, which the core's inbound binds later.
        /// </summary>
        readonly int inbound = FreePort ();

        public VpnTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            Device.Clear ();
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();
            // The browser's package is installed because the tunnel admits only that app.
            AppInstallHelper.Install (Device.Apk ("com.welvozo.superbrowser"));
            server.Start ();
        }

        public void Dispose ()
        {
            TordeRaVpnService.shutDownService ();
            TordeRaProxyOnlyService.shutDownService ();
            ServerApiTests.WaitFor (() => !ActivityThread.Services.Any (s => s is TordeRaVpnService || s is TordeRaProxyOnlyService));
            server.Stop ();
            Device.Clear ();
            Device.SignOut ();
        }

        internal static int FreePort ()
        {
            // Binds port 0 to learn a free port and releases it at once, so that another component
            // can bind it.
            var listener = new TcpListener (IPAddress.Loopback, 0);
            listener.Start ();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop ();
            return port;
        }

        /// <summary>
        /// The inbound listens for SOCKS on loopback at the free port, and the outbound hands every
        /// connection to the test's server. A connection to the inbound should therefore be
        /// accepted there.
        /// </summary>
        JObject CoreConfig () => new JObject {
            ["inbounds"] = new JArray (new JObject { ["listen"] = "127.0.0.1", ["port"] = inbound, ["protocol"] = "socks" }),
            ["outbounds"] = new JArray (new JObject { ["protocol"] = "socks", ["settings"] = new JObject { ["servers"] = new JArray (new JObject { ["address"] = "127.0.0.1", ["port"] = ((IPEndPoint) server.LocalEndpoint).Port }) } }),
        };

        /// <summary>A connection to the core's inbound comes out at the server.</summary>
        async Task Relayed ()
        {
            // The core may start listening only after the service starts, so the inbound is polled
            // until it accepts.
            ServerApiTests.WaitFor (() => { try { using (new TcpClient ("127.0.0.1", inbound)) return true; } catch (SocketException) { return false; } });
            using (var client = new TcpClient ("127.0.0.1", inbound))
            using (var accepted = await server.AcceptTcpClientAsync ().WaitAsync (TimeSpan.FromSeconds (10)))
                Assert.True (accepted.Connected);
        }

        [Fact]
        public async Task AVpnBuildsItsTunnelFromTheBrowsersAddressAndItsCoreCarriesTheTraffic ()
        {
            var fdSocket = Path.Combine (AndroidApp.This.DataDir.AbsolutePath, "sock_path");
            // Binding a Unix socket fails if its path already exists, so a file left by an earlier
            // run is deleted first.
            File.Delete (fdSocket);
            // The listening Unix socket at sock_path receives the service's connection once the
            // tunnel is established.
            using (var core = new Socket (AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified)) {
                core.Bind (new UnixDomainSocketEndPoint (fdSocket));
                core.Listen ();
                // Initialises with the browser address, port and line id; the status and core
                // config files must exist immediately afterwards.
                TordeRaVpnService.initService (CoreConfig (), "127.0.0.1", 1024, "1003");
                Assert.True (File.Exists (TordeRaVpnService.vpnStatus) && File.Exists (V2RayConfig.configPath));

                TordeRaVpnService.startService ();

                // Established is set only once the service has built its tunnel, so it is polled
                // for.
                ServerApiTests.WaitFor (() => ActivityThread.Services.OfType<TordeRaVpnService> ().FirstOrDefault ()?.Established != null);
                var tun = ActivityThread.Services.OfType<TordeRaVpnService> ().Single ().Established;
                Assert.Equal (new [] { "192.168.1.5/32" }, tun.Addresses);
                Assert.Equal (new [] { "0.0.0.0/0" }, tun.Routes);
                Assert.Equal (new [] { "com.welvozo.superbrowser" }, tun.AllowedApplications);
                // The session is named from the address and port given to initService.
                Assert.Equal ("127.0.0.1:1024", tun.Session);
                using (var handOver = await core.AcceptAsync ().WaitAsync (TimeSpan.FromSeconds (10))) {
                    var buffer = new byte [1];
                    // Exactly one byte arrives on the handover connection, and its value is
                    // checked.
                    Assert.Equal (1, await handOver.ReceiveAsync (buffer, SocketFlags.None));
                    Assert.Equal (66, buffer [0]);
                }
                await Relayed ();
            }

            TordeRaVpnService.shutDownService ();
            ServerApiTests.WaitFor (() => !ActivityThread.Services.OfType<TordeRaVpnService> ().Any ());
            // Shutting down removes both files written by initService.
            Assert.False (File.Exists (TordeRaVpnService.vpnStatus) || File.Exists (V2RayConfig.configPath));
        }

        [Fact]
        public async Task TheProxyOnlyCoreRunsWhenThereIsNoVpnAndBuildsNoTunnel ()
        {
            TordeRaProxyOnlyService.initService (CoreConfig (), "127.0.0.1", 1024, "1003");
            // The VPN is started without being initialised; the asserts show that it never runs,
            // while the proxy-only core does.
            TordeRaVpnService.startService ();
            TordeRaProxyOnlyService.startService ();
            await Relayed ();
            Assert.Empty (ActivityThread.Services.OfType<TordeRaVpnService> ());
            Assert.Single (ActivityThread.Services.OfType<TordeRaProxyOnlyService> ());
        }
    }
}
