/*
 * Drives a store's proxy line from the store details on the test back end to the proxy config the
 * browser uses, and to the local relay or tunnel service that carries it. InitProxyInfo takes the
 * store JSON and its proxy JSON, records the outcome in a BrowserTaskInfo and leaves the result in
 * ProxyConfig. ShutDownProxy clears the result again. Browser start and dispose post startup and
 * shutdown entries, which the tests read back from the back end's store_logs. Because the app and
 * back end are shared, each test cleans up in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using Android.App;
using SuperBrowser.VPNService;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>A store's proxy line (BrowserProxyConfigModel) and the channels it is run on.</summary>
    [Collection ("App")]
    public class StoreProxyTests : IClassFixture<BackEnd>
    {
        /// <summary>
        /// Kept to read the server's recorded logs and to stop and restart the server in the
        /// fallback test.
        /// </summary>
        readonly BackEnd backEnd;

        public StoreProxyTests (AppParts app, BackEnd backEnd) { this.backEnd = backEnd; }

        /// <summary>
        /// Takes the newest store_logs entry of that type for the store, or null while none has
        /// arrived, so WaitFor can poll it.
        /// </summary>
        JObject StoreLog (string type, string storeId) =>
            backEnd.Data () ["store_logs"].OfType<JObject> ().LastOrDefault (l => (string) l ["type"] == type && (string) l ["store_id"] == storeId);

        /// <summary>
        /// Each call uses a new store id with a random suffix, so no state of an earlier model is
        /// reused. The task is blocked on and ProxyConfig is returned, which can be null or empty,
        /// as the asserts below show.
        /// </summary>
        static JObject Setup (string storeInfo, string proxyInfo, bool isVideoAuthType, out BrowserTaskInfo task)
        {
            var model = new BrowserProxyConfigModel ("P-" + Guid.NewGuid ().ToString ("N"));
            task = new BrowserTaskInfo ();
            model.InitProxyInfo (storeInfo, proxyInfo, task, false, isVideoAuthType).Wait ();
            return model.ProxyConfig;
        }

        [Fact]
        public async System.Threading.Tasks.Task AStoresProxyBecomesTheBrowsersProxyConfigAndItsStartAndShutdownAreLogged ()
        {
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = "admin", ["password"] = "admin123" }).Value<int> ("ret"));
            try {
                // The store detail response wraps the store object in data; its proxy member is
                // passed separately to InitProxyInfo.
                var store = (JObject) JObject.Parse (SSOSServerAPI.GetStoreDetial (UserModel.CompanyId, UserModel.UserId, "101", "tag")) ["data"];
                var model = new BrowserProxyConfigModel ("101");
                var task = new BrowserTaskInfo ();
                await model.InitProxyInfo (store.ToString (), store ["proxy"].ToString (), task, false, false);

                Assert.Equal (0, task.state);
                // Line and proxy address are the same here, so the browser is pointed at the
                // store's proxy itself, with its credentials.
                Assert.True (JToken.DeepEquals (new JObject {
                    ["line_host"] = "127.0.0.1", ["line_port"] = 1080, ["scheme"] = "socks5", ["host"] = "127.0.0.1", ["port"] = 1080,
                    ["user_name"] = "user11", ["password"] = "pass11",
                }, model.ProxyConfig), model.ProxyConfig.ToString ());

                model.OnBrowserStart ();
                // The logs are posted in the background, so each one is polled for until its
                // fields match the proxy's address and port.
                ServerApiTests.WaitFor (() => StoreLog ("startup", "101") is JObject log && (string) log ["ip"] == "127.0.0.1" && (string) log ["port"] == "1080");
                model.OnBrowserDispose ();
                ServerApiTests.WaitFor (() => StoreLog ("shutdown", "101") is JObject log && (string) log ["pre_ip"] == "127.0.0.1"
                    && (string) log ["pre_port"] == "1080" && (string) log ["transfer_ip"] == "127.0.0.1" && (string) log ["old_port"] == "1080");

                // ShutDownProxy reports true and leaves ProxyConfig null.
                Assert.True (model.ShutDownProxy ());
                Assert.Null (model.ProxyConfig);
            } finally {
                UserModel.Logout ("logout", null, false);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task AStoreWhoseLineAsksForTlsGetsTheAppsRelayOnALocalPort ()
        {
            Device.Start ();
            // Port 0 lets the system pick a free port; the store's proxy is pointed at it below.
            var proxy = new TcpListener (IPAddress.Loopback, 0);
            proxy.Start ();
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = "admin", ["password"] = "admin123" }).Value<int> ("ret"));
            var model = new BrowserProxyConfigModel ("102");
            try {
                var store = (JObject) JObject.Parse (SSOSServerAPI.GetStoreDetial (UserModel.CompanyId, UserModel.UserId, "102", "tag")) ["data"];
                // The back end's store 102 asks for TLS, which routes its line through the relay.
                Assert.Equal (1, store.Value<int> ("is_ssl"));
                // The store's proxy is a listener of the test.
                store ["proxy"] ["port"] = ((IPEndPoint) proxy.LocalEndpoint).Port;
                await model.InitProxyInfo (store.ToString (), store ["proxy"].ToString (), new BrowserTaskInfo (), false, false);

                int local = model.ProxyConfig.Value<int> ("line_port");
                // A line port unlike the proxy's shows that a local relay stands in front of the
                // proxy. The browser's URL, host and port all point at that relay.
                Assert.NotEqual (store ["proxy"].Value<int> ("port"), local);
                Assert.Equal (new Uri ("https://127.0.0.1:" + local), model.StartUpProxyUrl ());
                Assert.Equal ("127.0.0.1", model.ProxyConfig.Value<string> ("host"));
                Assert.Equal (local, model.ProxyConfig.Value<int> ("port"));

                // Polls until the relay accepts connections, and only then opens the browser's
                // connection.
                ServerApiTests.WaitFor (() => { try { using (new TcpClient ("127.0.0.1", local)) return true; } catch (SocketException) { return false; } });
                using (var browser = new TcpClient ("127.0.0.1", local))
                using (var relayed = await proxy.AcceptTcpClientAsync ().WaitAsync (TimeSpan.FromSeconds (10))) {
                    var hello = new byte [2];
                    // ReadAsync can return fewer bytes than asked, so reading loops until both
                    // bytes are in; each wait is capped at 10 seconds.
                    for (int read = 0; read < 2;)
                        read += await relayed.GetStream ().ReadAsync (hello, read, 2 - read).WaitAsync (TimeSpan.FromSeconds (10));
                    // The relay opens the upstream side itself with a TLS handshake record, before
                    // the browser has sent anything.
                    Assert.Equal (new byte [] { 0x16, 0x03 }, hello);
                    // The proxy ends the relayed connections before their handshakes (the first is
                    // the probe's), and the relay ends the browser's connection too.
                    relayed.Dispose ();
                    (await proxy.AcceptTcpClientAsync ().WaitAsync (TimeSpan.FromSeconds (10))).Dispose ();
                    // A read of zero bytes means the relay closed the browser's connection.
                    Assert.Equal (0, await browser.GetStream ().ReadAsync (new byte [1]).AsTask ().WaitAsync (TimeSpan.FromSeconds (10)));
                }
                Device.Settle (1500);
                // Closed, the relay stops listening and the app goes on; opened again, it listens again.
                model.ShutDownProxy ();
                ServerApiTests.WaitFor (() => !ProxyTunnelTests.Listens (local));
                // Reopening gives a new line port, while the old port stays closed and the app
                // must not have exited in the meantime.
                await model.InitProxyInfo (store.ToString (), store ["proxy"].ToString (), new BrowserTaskInfo (), false, false);
                ServerApiTests.WaitFor (() => ProxyTunnelTests.Listens (model.ProxyConfig.Value<int> ("line_port")));
                Device.Settle (2500);
                Assert.False (SuperBrowserShared.SuperBrowserApp.IsExit);
                Assert.False (ProxyTunnelTests.Listens (local));
            } finally {
                model.ShutDownProxy ();
                UserModel.Logout ("logout", null, false);
                proxy.Stop ();
            }
            // After the final shutdown, no tunnel config file is left behind.
            Assert.False (SuperBrowserShared.ZxSTunnelConfig.isConfigExist ());
        }

        /// <summary>
        /// Minimal proxy JSON for a plain SOCKS5 proxy and for one flagged as an SSH proxy;
        /// IsSshProxy is a string flag.
        /// </summary>
        const string Socks = "{\"ProxyType\":1,\"IsSshProxy\":\"0\",\"scheme\":\"socks5\",\"ip\":\"127.0.0.1\",\"port\":1080}";
        const string SshProxy = "{\"ProxyType\":1,\"IsSshProxy\":\"1\",\"scheme\":\"socks5\",\"ip\":\"127.0.0.1\",\"port\":22,\"username\":\"u\",\"password\":\"p\"}";

        [Fact]
        public void TheStoresSettingsPickTheChannelAndAFailedLineFallsBackToTheProxyItself ()
        {
            // No proxy: an empty config, no channel.
            Assert.Empty (Setup (null, "{\"ProxyType\":5}", false, out var task));
            // A proxy without an address fails the task.
            Assert.Null (Setup (null, "{\"ProxyType\":1,\"scheme\":\"socks5\"}", false, out task));
            // A proxy with no address gives a null config and sets the task to fail.
            Assert.Equal (BrowserTaskInfo.State.fail, task.state);
            // The store's own setting decides alone; the proxy's flag counts only without one, and then the SSH tunnel runs.
            Assert.Equal (22, Setup ("{\"is_ssl\":0}", SshProxy, false, out _).Value<int> ("line_port"));
            // With no store settings, the SSH flag moves the line off port 22 onto the tunnel's
            // local port, and the SSH service starts.
            Assert.NotEqual (22, Setup (null, SshProxy, false, out _).Value<int> ("line_port"));
            ServerApiTests.WaitFor (() => ActivityThread.Services.Any (s => s is SSHProxyService));
            // Video verification goes through the VPN; without its config from the server the line fails
            // and the backup, the proxy itself, is used; the next line stops the former one's service.
            backEnd.Stop ();
            try {
                // With the server down the video line fails, yet the task still ends in state 0,
                // and the line is the proxy's own port.
                Assert.Equal (1080, Setup (null, Socks, true, out task).Value<int> ("line_port"));
                Assert.Equal (0, task.state);
            } finally {
                // Restarted in finally so that later tests in the collection find the server
                // running.
                backEnd.Start ();
            }
            // Polls until the SSH service started earlier is gone.
            ServerApiTests.WaitFor (() => !ActivityThread.Services.Any (s => s is SSHProxyService));
        }
    }
}
