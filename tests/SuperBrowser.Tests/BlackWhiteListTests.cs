using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.IPC;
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

        static JObject AddWhiteList (BrowserBlackWhiteModel model, string url) =>
            model.AddWhiteList (new JObject { ["args"] = new JArray (url) });

        [Fact]
        public async System.Threading.Tasks.Task TheListsComeWithTheStopPageAndAHostAddedToTheWhiteListReachesTheServerAndTheBrowser ()
        {
            var channel = AppParts.Recorded.Create<INativeCoreIPCChanne> (out var recorded);
            var services = (CommonNativeIMP.CoreIPCChanne, CommonNativeIMP.SysInfoHelper, CommonNativeIMP.WndowHelper, CommonNativeIMP.PermissionHelper);
            CommonNativeIMP.Init (channel, services.SysInfoHelper, services.WndowHelper, services.PermissionHelper);
            SignIn ();
            try {
                var data = new JObject ();
                var task = new BrowserTaskInfo ();
                var model = new BrowserBlackWhiteModel ("101", "core-101");
                await model.InitBlackWhiteList (data, task);

                Assert.Equal (0, task.state);
                var lists = (JObject) data ["black_white_list"];
                Assert.Equal (new [] { "blocked.example", "games.example" }, lists ["black_list"].Values<string> ());
                Assert.Equal (new [] { "shop.example", "market.example" }, lists ["white_list"].Values<string> ());
                Assert.Equal (2, lists.Value<int> ("type"));
                var stopPage = lists.Value<string> ("tips");
                Assert.Equal ("file://" + Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, "user_data", "101", "black_whiteList_stop_page_v1.html"), stopPage);
                Assert.Equal (File.ReadAllText (Path.Combine (System.AppContext.BaseDirectory, "Assets", "stop.html")), File.ReadAllText (stopPage.Substring ("file://".Length)));
                var exceptions = lists ["exception_list"].Values<string> ().ToList ();
                Assert.Contains ("https://help.example/", exceptions);
                Assert.Contains ("https://ipcheck.example/", exceptions);
                Assert.Contains (stopPage, exceptions);

                model.OnBrowserStart ();
                Assert.Equal (0, AddWhiteList (model, "https://new-shop.example/item/1").Value<int> ("ret"));
                Assert.Contains (backEnd.Data () ["companies"].Single (c => (string) c ["company_id"] == "1") ["whitelist"],
                    w => (string) w ["domain"] == "new-shop.example");
                Assert.True (SSOSServerAPI.ContainsWhiteList ("new-shop.example"));
                // Every running browser is told; this one among them.
                var told = recorded.Calls.Single (c => c.Name == "SendMsg" && (string) c.Args [0] == "core-101").Args;
                Assert.Equal ("AddBlockList", told [1]);
                Assert.Equal (new [] { "new-shop.example" }, ((JObject) told [2]) ["list"].Values<string> ());
                model.OnBrowserDispose ();
            } finally {
                UserModel.Logout ("logout", null, false);
                CommonNativeIMP.Init (services.CoreIPCChanne, services.SysInfoHelper, services.WndowHelper, services.PermissionHelper);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task AKnownHostNeedsNoServerABadUrlIsRefusedAndAGuestGetsNoLists ()
        {
            SignIn ();
            var model = new BrowserBlackWhiteModel ("102", "core-102");
            try {
                await model.InitBlackWhiteList (new JObject (), new BrowserTaskInfo ());
                backEnd.Stop ();
                try {
                    Assert.Equal (0, AddWhiteList (model, "https://shop.example/").Value<int> ("ret"));
                    Assert.Equal (-1, AddWhiteList (model, "not a url").Value<int> ("ret"));
                } finally {
                    backEnd.Start ();
                }
            } finally {
                UserModel.Logout ("logout", null, false);
            }

            var task = new BrowserTaskInfo ();
            var data = new JObject ();
            await model.InitBlackWhiteList (data, task);
            Assert.Equal (BrowserTaskInfo.State.fail, task.state);
            Assert.Null (data ["black_white_list"]);
        }
    }
}
