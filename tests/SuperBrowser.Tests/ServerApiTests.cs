/*
 * Runs the stub back end as a separate dotnet process and calls the app's server APIs against it.
 * BackEnd copies the stub's data.json to a temporary file, starts the server on a free loopback
 * port, waits until the port accepts a connection, and points the app's configuration at it; Stop
 * and Start let a test take the server away and bring it back on the same port and data.
 * ServerApiTests share one BackEnd through IClassFixture, and several tests stop the server to
 * show answers coming from the app's caches, restarting it in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SuperBrowserShared.Config;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using SuperBrowserShared.Native;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The back end's replacement (stubs/Server) in a process of its own, on a free port and a
    /// copy of its data; the app's settings point at it through SUPERBROWSER_SERVER.
    /// </summary>
    public sealed class BackEnd : IDisposable
    {
        /// <summary>
        /// A fresh file name for each fixture, so the server's writes never touch the checked-in
        /// data.json and Data reads only this run's saves.
        /// </summary>
        readonly string dataFile = Path.Combine (Path.GetTempPath (), "sb-server-" + Guid.NewGuid ().ToString ("N") + ".json");
        readonly string serverDll;
        Process process;

        public BackEnd ()
        {
            // Walks up from the test binaries' directory to the folder holding SuperBrowser.sln;
            // configuration is the name of the base directory's parent, for example Debug for an
            // output path ending in bin/Debug/net10.0, and it selects the server build of the same
            // configuration.
            var dir = new DirectoryInfo (AppContext.BaseDirectory);
            var configuration = dir.Parent.Name;
            while (!File.Exists (Path.Combine (dir.FullName, "SuperBrowser.sln")))
                dir = dir.Parent;
            var serverDir = Path.Combine (dir.FullName, "stubs", "Server");
            serverDll = Path.Combine (serverDir, "bin", configuration, "net10.0", "SuperBrowser.Server.dll");
            File.Copy (Path.Combine (serverDir, "data.json"), dataFile);
            // Binding port 0 lets the OS choose a free port; the listener is stopped at once so
            // the server can bind that port itself.
            var listener = new TcpListener (IPAddress.Loopback, 0);
            listener.Start ();
            Port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop ();
            Start ();
            // The address is set before ServerApiConfig and BaseServerAPI are initialised, so they
            // see the server's address.
            Environment.SetEnvironmentVariable ("SUPERBROWSER_SERVER", "http://127.0.0.1:" + Port + "/");
            ServerApiConfig.Init ();
            BaseServerAPI.Init ();
        }

        public int Port { get; }

        /// <summary>The server's data as it last saved it.</summary>
        public JObject Data () => JObject.Parse (File.ReadAllText (dataFile));

        public void Start ()
        {
            // Starts the server DLL with its port and data file; its standard output is redirected
            // to this process rather than shown.
            process = Process.Start (new ProcessStartInfo ("dotnet") {
                ArgumentList = { serverDll, "--port", Port.ToString (), "--data", dataFile },
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Tries to connect every 100 ms and returns on the first connection; once 60 s have
            // passed or the process has exited, the SocketException is no longer caught and fails
            // the caller.
            for (var until = DateTime.Now.AddSeconds (60); ; Thread.Sleep (100)) {
                try {
                    using (new TcpClient ("127.0.0.1", Port))
                        return;
                } catch (SocketException) when (DateTime.Now < until && !process.HasExited) {
                }
            }
        }

        public void Stop ()
        {
            // Kill(true) ends the process and its child processes, and the wait makes sure it has
            // ended before a following Start.
            process.Kill (true);
            process.WaitForExit ();
        }

        public void Dispose ()
        {
            // Stops the server before deleting the data file it writes.
            Stop ();
            File.Delete (dataFile);
        }
    }

    /// <summary>The server APIs as the app calls them, against the back end's replacement.</summary>
    [Collection ("App")]
    public class ServerApiTests : IClassFixture<BackEnd>
    {
        readonly BackEnd backEnd;

        public ServerApiTests (AppParts app, BackEnd backEnd)
        {
            this.backEnd = backEnd;
            // Runs before each test: native modules and the plugin channel are started, so tests
            // that open a page on the channel can reach them.
            NativeModuleManager.Init ();
            PluginWSChannel.Start ();
        }

        /// <summary>
        /// Records what UserModel reports to its observers, so a test can check each callback's
        /// arguments; the logout type is not kept.
        /// </summary>
        class Observer : IUserObserver
        {
            public JObject Result;
            public bool? IsLocalLogin;
            public string PreLogoutUser, LogoutUser, LogoutMsg;
            public bool IsJumpToLoginPage;
            public void OnLogin (JObject result, bool isLocalLogin) { Result = result; IsLocalLogin = isLocalLogin; }
            public void OnLogout (string userId, string type, string msg, bool isJumpToLoginPage)
            {
                LogoutUser = userId;
                LogoutMsg = msg;
                IsJumpToLoginPage = isJumpToLoginPage;
            }
            public void OnPreLogout (string userId) { PreLogoutUser = userId; }
        }

        internal static void WaitFor (Func<bool> condition)
        {
            // Checks the condition first and then every 50 ms; a condition true at once returns
            // without sleeping, and after 10 s an unmet condition fails the test with the message
            // timed out.
            for (var until = DateTime.Now.AddSeconds (10); !condition (); Thread.Sleep (50))
                Assert.True (DateTime.Now < until, "timed out");
        }

        static string CachedBody (BaseHttpDecorator decorator, string requestKey)
        {
            // Reads the given decorator's response cache for a request key and returns only the
            // body; the tests treat null as nothing cached.
            decorator.GetResponseCache (requestKey, null, out _, out string body, out _);
            return body;
        }

        static JObject Login (string username, string password)
            => UserModel.Login (new JObject { ["username"] = username, ["password"] = password });

        [Fact]
        public async Task TheLoginPageSignsInAndOutThroughThePluginChannel ()
        {
            var observer = new Observer ();
            UserModel.AddUserObserver (observer);
            try {
                using (var page = await PluginWSChannelTests.Page.Open ()) {
                    await page.Ask ("B-login", "WsAuthoModule", "ClientConnected");

                    // With a wrong password the inner ret is nonzero, the user stays a guest and
                    // no login is reported to the observer.
                    var refused = await page.Ask ("B-login", "UserModule", "Login", new JArray (new JObject { ["username"] = "admin", ["password"] = "wrong" }));
                    Assert.NotEqual (0, refused ["returnObj"].Value<int> ("ret"));
                    Assert.True (UserModel.IsGuest);
                    Assert.Null (observer.Result);

                    var reply = await page.Ask ("B-login", "UserModule", "Login", new JArray (new JObject { ["username"] = "admin", ["password"] = "admin123" }));
                    // The outer ret is the channel's answer and returnObj the login's own; both
                    // are 0 on success.
                    Assert.Equal (0, reply.Value<int> ("ret"));
                    Assert.Equal (0, reply ["returnObj"].Value<int> ("ret"));
                    Assert.False (UserModel.IsGuest);
                    Assert.Equal ("1", UserModel.CompanyId);
                    Assert.Equal (UserModel.UserId, observer.Result.Value<string> ("user_id"));
                    Assert.False (observer.IsLocalLogin);
                    // The login request's cache key is a private static field, read by reflection;
                    // the login body is cached asynchronously, so the cache is polled.
                    var loginKey = (string) typeof (SSOSServerAPI).GetField ("loginRequestKey", BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
                    WaitFor (() => CachedBody (SSOSServerAPI.HttpEncipher, loginKey) != null);

                    var userId = UserModel.UserId;
                    // Logout reports OnPreLogout and OnLogout for the same user, with the message
                    // and a jump to the login page, and it removes the cached login body.
                    Assert.Equal (0, (await page.Ask ("B-login", "UserModule", "Logout", new JArray ("signed out"))).Value<int> ("ret"));
                    Assert.True (UserModel.IsGuest);
                    Assert.Equal (userId, observer.PreLogoutUser);
                    Assert.Equal (userId, observer.LogoutUser);
                    Assert.Equal ("signed out", observer.LogoutMsg);
                    Assert.True (observer.IsJumpToLoginPage);
                    Assert.Null (CachedBody (SSOSServerAPI.HttpEncipher, loginKey));
                }
            } finally {
                UserModel.RemoveUserObserver (observer);
            }
        }

        [Fact]
        public void ASignedInUserReadsBackItsCompanysDataAndWhatItWrote ()
        {
            // Signs in as staff; the logout in finally returns to a guest, so the next test starts
            // signed out.
            Assert.Equal (0, Login ("staff", "staff123").Value<int> ("ret"));
            try {
                var stores = JObject.Parse (SSOSServerAPI.GetStoreList (UserModel.CompanyId, UserModel.UserId, out _)) ["data"];
                Assert.Equal (new [] { "101" }, stores.Select (s => s.Value<string> ("store_id")));
                var detail = JObject.Parse (SSOSServerAPI.GetStoreDetial (UserModel.CompanyId, UserModel.UserId, "101", "tag")) ["data"];
                Assert.NotNull (detail ["proxy"]);
                // Store 201 is not in the list, and asking for its detail gives a nonzero ret.
                Assert.NotEqual (0, JObject.Parse (SSOSServerAPI.GetStoreDetial (UserModel.CompanyId, UserModel.UserId, "201", "tag")).Value<int> ("ret"));

                // Writes a favorite and reads it back; the profile that is written is then read
                // back unchanged.
                SSOSServerAPI.FavoriteBatchUpdate ("101", new JArray (new JObject { ["url"] = "https://shop.example/a", ["title"] = "A" }));
                var favorites = JObject.Parse (SSOSServerAPI.FavoriteQuery ("101")) ["data"];
                Assert.Contains (favorites, f => f.Value<string> ("url") == "https://shop.example/a");

                Assert.Equal (0, JObject.Parse (SSOSServerAPI.ProfilePut ("101", "env", "UEsFBgAAAAAAAAAAAAAAAAAAAAAAAA==")).Value<int> ("ret"));
                Assert.Equal ("UEsFBgAAAAAAAAAAAAAAAAAAAAAAAA==", SSOSServerAPI.ProfileGet ("101", out _));

                // Both heartbeats, for the user and for the store, answer ret 0.
                Assert.Equal (0, JObject.Parse (COMMServerAPI.Heartbeat ("1", out _)).Value<int> ("ret"));
                Assert.Equal (0, JObject.Parse (COMMServerAPI.StoreHeartbeat ("101", "127.0.0.1", "1", 1)).Value<int> ("ret"));

                // The relay's envelope: sealed by RelayHttpDecorator, opened and answered by the server.
                var sip = JObject.Parse (SSMSServerAPI.GetSip (out _));
                Assert.Equal (0, sip.Value<int> ("ret"));
                Assert.NotNull (sip ["data"]);
            } finally {
                UserModel.Logout ("logout", null, false);
            }
        }

        [Fact]
        public void TheHomePageAdComesBackForAGuest ()
        {
            var ad = SEMSServerAPI.GetAdvertisementPage ();
            Assert.NotEmpty (ad.Value<JArray> ("instructions"));
        }

        [Fact]
        public void TheClientConfigIsFetchedAndAColdStartReadsItsEncryptedCopy ()
        {
            NetClientConfig.Init (true);
            // The config is loaded asynchronously, so the poll waits for the heartbeat timeout of
            // 120000 that the server hands out.
            WaitFor (() => NetClientConfig.HeartBeatTimeOut == 120000);

            // A new start: nothing in memory, the server away.
            typeof (NetClientConfig).GetField ("sClientConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
            // With the in-memory config cleared and the server stopped, the value read here comes
            // from the stored copy, not from the server.
            backEnd.Stop ();
            try {
                Assert.Equal (120000, NetClientConfig.HeartBeatTimeOut);
            } finally {
                // Restarted even on failure, so the class's other tests find the server.
                backEnd.Start ();
            }
        }

        [Fact]
        public void AResponseIsServedFromTheCacheWhileTheServerIsStopped ()
        {
            // A first request with the server up; the body is cached after the request returns, so
            // the cache is polled before the server stops.
            var body = HttpRequestHelpers.Request ("Get", "tourist/tag_website_list", null, null, SEMSServerAPI.HttpEncipher,
                out string statusCode, out _, out string requestKey);
            Assert.Equal ("200", statusCode);
            WaitFor (() => CachedBody (SEMSServerAPI.HttpEncipher, requestKey) != null);

            backEnd.Stop ();
            try {
                // With Local-Cache-Control set to 2 the request gives null while the server is
                // down; without the header, the cached body comes back with status 200 and a
                // Data-Source header.
                Assert.Null (HttpRequestHelpers.Request ("Get", "tourist/tag_website_list", null, new [] { new [] { "Local-Cache-Control", "2" } },
                    SEMSServerAPI.HttpEncipher, out _, out _, out _));
                var cached = HttpRequestHelpers.Request ("Get", "tourist/tag_website_list", null, null, SEMSServerAPI.HttpEncipher,
                    out statusCode, out string[][] headers, out _);
                Assert.Equal (body, cached);
                Assert.Equal ("200", statusCode);
                Assert.Contains (headers, h => h [0] == "Data-Source");
            } finally {
                backEnd.Start ();
            }
        }

        [Fact]
        public void AnSsmsCallIsAnsweredFromTheCacheWhileTheServerIsStopped ()
        {
            Assert.Equal (0, Login ("staff", "staff123").Value<int> ("ret"));
            try {
                // Gets a reply while the server is up; after the stop, the same call is polled
                // until it returns that reply from the cache.
                var reply = SSMSServerAPI.PutIpInfo ("127.0.0.1", "CN", "127.0.0.2", false, "");
                Assert.Equal (0, JObject.Parse (reply).Value<int> ("ret"));
                backEnd.Stop ();
                try {
                    WaitFor (() => SSMSServerAPI.PutIpInfo ("127.0.0.1", "CN", "127.0.0.2", false, "") == reply);
                } finally {
                    backEnd.Start ();
                }
            } finally {
                // Signs out whatever happens, so later tests start as a guest.
                UserModel.Logout ("logout", null, false);
            }
        }
    }
}
