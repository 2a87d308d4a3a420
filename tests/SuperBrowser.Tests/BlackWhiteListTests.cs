/*
 * Signs in as admin against the BackEnd and builds a BrowserBlackWhiteModel for a store. It checks
 * the lists InitBlackWhiteList writes into the launch data, the stop page it writes to the store's
 * user data folder, and what AddWhiteList sends to the server and to running browsers. Browsers
 * are reached through broadcasts on the core IPC action, which Core, a receiver registered on the
 * app, collects in a queue. The second test covers a host that is already listed, a bad URL and a
 * signed-out user.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Android.Content;
using SuperBrowser.App;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>A browser's black and white lists (BrowserBlackWhiteModel) from the company's settings on the server.</summary>
    [Collection ("App")]
    public class BlackWhiteListTests : IClassFixture<BackEnd>
    {
        readonly BackEnd backEnd;

        public BlackWhiteListTests (AppParts app, BackEnd backEnd) { this.backEnd = backEnd; }

        static void SignIn () =>
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = "admin", ["password"] = "admin123" }).Value<int> ("ret"));

        /// <summary>The browser core's side of the app's process channel: the broadcasts it gets.</summary>
        class Core : BroadcastReceiver
        {
            /// <summary>
            /// The test reads the queue while OnReceive may be adding to it, so the queue has to be
            /// a concurrent one.
            /// </summary>
            public readonly System.Collections.Concurrent.ConcurrentQueue<Intent> Told = new System.Collections.Concurrent.ConcurrentQueue<Intent> ();
            public override void OnReceive (Context context, Intent intent) => Told.Enqueue (intent);
        }

        static JObject AddWhiteList (BrowserBlackWhiteModel model, string url) =>
            model.AddWhiteList (new JObject { ["args"] = new JArray (url) });

        [Fact]
        public async System.Threading.Tasks.Task TheListsComeWithTheStopPageAndAHostAddedToTheWhiteListReachesTheServerAndTheBrowser ()
        {
            var core = new Core ();
            // The receiver is registered before any work starts so that no broadcast is missed,
            // and the finally block unregisters it.
            AndroidApp.This.RegisterReceiver (core, new IntentFilter (SuperBrowser.IPC.CoreIPCChanne.ACTION));
            SignIn ();
            try {
                var data = new JObject ();
                var task = new BrowserTaskInfo ();
                var model = new BrowserBlackWhiteModel ("101", "core-101");
                await model.InitBlackWhiteList (data, task);

                // State 0 is the success case; the signed-out case further down gets
                // BrowserTaskInfo.State.fail instead.
                Assert.Equal (0, task.state);
                var lists = (JObject) data ["black_white_list"];
                Assert.Equal (new [] { "blocked.example", "games.example" }, lists ["black_list"].Values<string> ());
                Assert.Equal (new [] { "shop.example", "market.example" }, lists ["white_list"].Values<string> ());
                Assert.Equal (2, lists.Value<int> ("type"));
                var stopPage = lists.Value<string> ("tips");
                // The stop page's path includes the store ID, here 101, so each store gets its own
                // copy of the page.
                Assert.Equal ("file://" + Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, "user_data", "101", "black_whiteList_stop_page_v1.html"), stopPage);
                Assert.Equal (File.ReadAllText (Path.Combine (System.AppContext.BaseDirectory, "Assets", "stop.html")), File.ReadAllText (stopPage.Substring ("file://".Length)));
                var exceptions = lists ["exception_list"].Values<string> ().ToList ();
                Assert.Contains ("https://help.example/", exceptions);
                Assert.Contains ("https://ipcheck.example/", exceptions);
                // The exception list holds the stop page's own file URL as well as the server's
                // entries.
                Assert.Contains (stopPage, exceptions);

                model.OnBrowserStart ();
                Assert.Equal (0, AddWhiteList (model, "https://new-shop.example/item/1").Value<int> ("ret"));
                Assert.Contains (backEnd.Data () ["companies"].Single (c => (string) c ["company_id"] == "1") ["whitelist"],
                    w => (string) w ["domain"] == "new-shop.example");
                Assert.True (SSOSServerAPI.ContainsWhiteList ("new-shop.example"));
                // Every running browser is told; this one among them.
                ServerApiTests.WaitFor (() => core.Told.Any (i => i.GetStringExtra ("target") == "core-101"));
                // Single also fails if this browser was told more than once.
                var told = core.Told.Single (i => i.GetStringExtra ("target") == "core-101");
                Assert.Equal ("AddBlockList", told.GetStringExtra ("action"));
                // The broadcast's action is AddBlockList, and its data is JSON whose list holds
                // the added hosts.
                Assert.Equal (new [] { "new-shop.example" }, JObject.Parse (told.GetStringExtra ("data")) ["list"].Values<string> ());
                model.OnBrowserDispose ();
            } finally {
                UserModel.Logout ("logout", null, false);
                AndroidApp.This.UnregisterReceiver (core);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task AKnownHostNeedsNoServerABadUrlIsRefusedAndAGuestGetsNoLists ()
        {
            SignIn ();
            var model = new BrowserBlackWhiteModel ("102", "core-102");
            try {
                await model.InitBlackWhiteList (new JObject (), new BrowserTaskInfo ());
                // With the server stopped, a host the lists already hold must still succeed, so it
                // is answered without the server. The restart is in finally so that later tests
                // have a server.
                backEnd.Stop ();
                try {
                    Assert.Equal (0, AddWhiteList (model, "https://shop.example/").Value<int> ("ret"));
                    // A string that does not parse as a URL gets ret -1.
                    Assert.Equal (-1, AddWhiteList (model, "not a url").Value<int> ("ret"));
                } finally {
                    backEnd.Start ();
                }
            } finally {
                UserModel.Logout ("logout", null, false);
            }

            // After logout, the same model gets no lists: the task fails and the launch data stays
            // without black_white_list.
            var task = new BrowserTaskInfo ();
            var data = new JObject ();
            await model.InitBlackWhiteList (data, task);
            Assert.Equal (BrowserTaskInfo.State.fail, task.state);
            Assert.Null (data ["black_white_list"]);
        }
    }
}
