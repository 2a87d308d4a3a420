using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// A store's SSH line: the store asks for TLS and its proxy is an SSH server, so the
    /// app's SSHProxyService connects to it as an SSH client and the browser's proxy is the
    /// tunnel's SOCKS port. The server is Debian's openssh-server (.ci/run installs it), started
    /// here on a loopback port with a host key and a user of its own.
    /// </summary>
    [Collection ("App")]
    public class ProxyTunnelTests : IClassFixture<BackEnd>
    {
        public ProxyTunnelTests (AppParts app, BackEnd backEnd) { Device.Start (); }

        internal static bool Listens (int port)
        {
            try { using (new TcpClient ("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
        }

        [Fact]
        public async Task AStoresSshLineIsATunnelThroughTheSshServerThatCarriesTheBrowsersTraffic ()
        {
            var dir = Directory.CreateTempSubdirectory ().FullName;
            int port = VpnTests.FreePort ();
            var sshd = Process.Start ("sh", new [] { "-c", "PATH=$PATH:/usr/sbin; (id sbproxy || useradd -M sbproxy) >/dev/null 2>&1; echo sbproxy:secret | chpasswd; mkdir -p /run/sshd; "
                + "ssh-keygen -q -t ed25519 -N '' -f " + dir + "/key && exec /usr/sbin/sshd -D -o ListenAddress=127.0.0.1 -p " + port + " -h " + dir + "/key -o PidFile=none -o UsePAM=no -o PasswordAuthentication=yes" });
            var shop = new TcpListener (IPAddress.Loopback, 0);
            shop.Start ();
            var model = new BrowserProxyConfigModel ("102");
            Device.SignIn ();
            try {
                ServerApiTests.WaitFor (() => Listens (port));
                var store = (JObject) JObject.Parse (SSOSServerAPI.GetStoreDetial (UserModel.CompanyId, UserModel.UserId, "102", "tag")) ["data"];
                store ["proxy"] = new JObject { ["ProxyType"] = 1, ["IsSshProxy"] = "1", ["scheme"] = "socks5", ["ip"] = "127.0.0.1", ["port"] = port, ["username"] = "sbproxy", ["password"] = "secret" };
                await model.InitProxyInfo (store.ToString (), store ["proxy"].ToString (), new BrowserTaskInfo (), false, false);
                Assert.Equal ("socks5", model.ProxyConfig.Value<string> ("scheme"));
                int local = model.ProxyConfig.Value<int> ("port");
                ServerApiTests.WaitFor (() => Listens (local));

                // The browser asks the tunnel's SOCKS port for the shop, a listener of the test.
                using (var browser = new TcpClient ("127.0.0.1", local)) {
                    var stream = browser.GetStream ();
                    var shopPort = ((IPEndPoint) shop.LocalEndpoint).Port;
                    await stream.WriteAsync (new byte [] { 5, 1, 0, 5, 1, 0, 1, 127, 0, 0, 1, (byte) (shopPort >> 8), (byte) shopPort });
                    var reply = new byte [12];
                    await stream.ReadExactlyAsync (reply).AsTask ().WaitAsync (TimeSpan.FromSeconds (10));
                    Assert.Equal (0, reply [3]);
                    await stream.WriteAsync (Encoding.ASCII.GetBytes ("hello"));
                    using (var reached = await shop.AcceptTcpClientAsync ().WaitAsync (TimeSpan.FromSeconds (10))) {
                        var hello = new byte [5];
                        await reached.GetStream ().ReadExactlyAsync (hello).AsTask ().WaitAsync (TimeSpan.FromSeconds (10));
                        Assert.Equal ("hello", Encoding.ASCII.GetString (hello));
                    }
                }
            } finally {
                model.ShutDownProxy ();
                Device.SignOut ();
                shop.Stop ();
                sshd.Kill (true);
                Directory.Delete (dir, true);
            }
        }
    }
}
