/*
 * Drives BrowserManagerModel through whole browser sessions. The constructor installs an APK that
 * Device.Apk builds under the core's package name, signs in as admin and clears saved sessions;
 * Dispose signs out and uninstalls it. CoreStarts counts how often the core's launcher activity
 * was started. CoreConnects acts as the core: it opens a websocket page on the plugin channel and
 * announces the store, after which the session's status reaches 3. The tests then make module
 * calls as the core would, and check the BackEnd's records, the state saved across Init calls, and
 * the refusals and failures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Browser;
using Android.App;
using SuperBrowser.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Browser;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// Browser sessions (BrowserManagerModel) on the started app. The browser core is an app of its
    /// own, which the window helper starts by its launcher activity; the core's side of the plugin
    /// channel is played by a websocket client.
    /// </summary>
    [Collection ("App")]
    public class BrowserSessionTests : IClassFixture<BackEnd>, IDisposable
    {
        /// <summary>
        /// This is the package name the core is installed under; while it is uninstalled, an open
        /// offers the install instead.
        /// </summary>
        const string Core = "com.welvozo.superbrowser";
        readonly BackEnd backEnd;

        public BrowserSessionTests (AppParts app, BackEnd backEnd)
        {
            this.backEnd = backEnd;
            AppInstallHelper.Install (Device.Apk (Core));
            SignIn ("admin", "admin123");
            // Each test starts with no saved sessions (a session closed stays in the saved state).
            BrowserManagerModel.ClearInstanceState ();
            BrowserManagerModel.Init ();
        }

        public void Dispose ()
        {
            UserModel.Logout ("logout", null, false);
            AppInstallHelper.UnInstall (Core);
        }

        /// <summary>The core's launcher activity, as often as the window helper started it.</summary>
        static int CoreStarts () => ActivityThread.OutsideIntents.Count (i => i.ClassName == "org.chromium.chrome.browser.document.ChromeLauncherActivity");

        static void SignIn (string username, string password) =>
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = username, ["password"] = password }).Value<int> ("ret"));

        /// <summary>Opens after the 1.2 s in which a second open is refused.</summary>
        static bool Open (string storeId)
        {
            // The sleep moves past the 1.2 second window after any earlier open, so this open is
            // not refused for coming too soon.
            Thread.Sleep (1300);
            return BrowserManagerModel.OpenWebBrowser (storeId, 0);
        }

        /// <summary>The core comes up and connects to the plugin channel as the store's browser.</summary>
        static async Task<PluginWSChannelTests.Page> CoreConnects (string storeId)
        {
            var page = await PluginWSChannelTests.Page.Open ();
            await page.Ask (storeId, "WsAuthoModule", "ClientConnected");
            // Status 3 is reached once the core has connected; right after the open, the status is
            // 1.
            ServerApiTests.WaitFor (() => BrowserManagerModel.GetBrowserStateById (storeId)?.status == 3);
            return page;
        }

        [Fact]
        public async Task AnOpenedBrowserGetsItsLaunchDataIsRestoredAtTheNextStartActivatedAndClosed ()
        {
            // Taking the count before and after shows that the open started the core exactly once.
            var starts = CoreStarts ();
            Assert.True (Open ("101"));
            Assert.Equal (starts + 1, CoreStarts ());
            Assert.Equal (1, BrowserManagerModel.GetBrowserStateById ("101").status);
            // Progress already reads 100 at status 1, before the core connects.
            Assert.Equal (100, BrowserManagerModel.GetBrowserStateById ("101").progress);
            using (var browser = await CoreConnects ("101")) {
                // The launch data combines the store's start URL, its socks5 proxy on port 1080,
                // its lists and the session's token, as the BackEnd holds them for store 101.
                var launch = (JObject) (await browser.Ask ("101", "BrowserModule", "GetBrowserInitData")) ["returnObj"];
                Assert.Equal ("https://shop.example/", launch.Value<string> ("launch_url"));
                Assert.Equal ("socks5", launch ["proxy"].Value<string> ("scheme"));
                Assert.Equal (1080, launch ["proxy"].Value<int> ("port"));
                Assert.Equal (2, launch ["black_white_list"].Value<int> ("type"));
                Assert.Contains ("https://shop.example/", launch ["exception_list"].Values<string> ());
                Assert.Equal (BrowserManagerModel.FindBrowserDataProvider ("101").BrowserToken, launch ["token"].Value<string> ("browser_token"));
                var logName = "session-" + Guid.NewGuid ().ToString ("N");
                Assert.Equal (0, (await browser.Ask ("101", "BrowserModule", "RecordSecurityLog", new JArray (new JObject { ["name"] = logName }))).Value<int> ("ret"));
                // The security log reaches the server in the background, so the test polls for the
                // unique name it gave the log.
                ServerApiTests.WaitFor (() => backEnd.Data () ["access_logs"].Any (l => (string) l ["log"] ["name"] == logName));
            }
            Assert.Contains (backEnd.Data () ["store_logs"], l => (string) l ["type"] == "startup" && (string) l ["store_id"] == "101");
            var provider = BrowserManagerModel.FindBrowserDataProvider ("101");

            // The next start of the app finds the session in the saved state.
            BrowserManagerModel.Init ();
            var restored = BrowserManagerModel.FindBrowserDataProvider ("101");
            // Init builds a new provider from the saved state, but the provider keeps the same
            // browser token.
            Assert.NotSame (provider, restored);
            Assert.Equal (provider.BrowserToken, restored.BrowserToken);
            Assert.True (BrowserManagerModel.HasLastStartBrowser ());
            Assert.True (BrowserManagerModel.IsOpenWebBrowser ("101"));

            // Opening it again brings the running browser to the front.
            Assert.True (Open ("101"));
            // Bringing the browser to the front still starts the core's launcher activity once
            // more, and the provider is kept instead of rebuilt.
            Assert.Equal (starts + 2, CoreStarts ());
            Assert.Same (restored, BrowserManagerModel.FindBrowserDataProvider ("101"));

            BrowserManagerModel.CloseWebBrowser ("101");
            // Closing removes the session at once; the shutdown log reaches the server later,
            // hence the wait.
            Assert.Equal (0, BrowserManagerModel.GetBrowserCount ());
            Assert.Null (BrowserManagerModel.GetBrowserStateById ("101"));
            ServerApiTests.WaitFor (() => backEnd.Data () ["store_logs"].Any (l => (string) l ["type"] == "shutdown" && (string) l ["store_id"] == "101"));
        }

        [Fact]
        public async Task ClearingUserDataClosesTheBrowserAndDeletesItsFolderAndTheServersCopy ()
        {
            // A profile is put on the server first, so the test can show that the clear deletes
            // the server's copy.
            SSOSServerAPI.ProfilePut ("103", "env", "UEsFBgAAAAAAAAAAAAAAAAAAAAAAAA==");
            Assert.True (Open ("103"));
            (await CoreConnects ("103")).Dispose ();
            var folder = Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, "user_data", "103");
            // A file is written into the session's folder so the test shows the deletion of a
            // folder that has content.
            File.WriteAllText (Path.Combine (folder, "Cookies"), "c");

            // The clear reports the server's status code, 200 here, through the out parameter; it
            // also closes the running browser, which leaves no sessions.
            Assert.True (BrowserManagerModel.ClearBrowserUserData ("103", false, out string statusCode));
            Assert.Equal ("200", statusCode);
            Assert.False (Directory.Exists (folder));
            Assert.Equal (0, BrowserManagerModel.GetBrowserCount ());
            Assert.Null (backEnd.Data () ["profiles"] ["103"]);
        }

        [Fact]
        public async Task TheSavedStateOfAnotherUserIsDroppedForGood ()
        {
            Assert.True (Open ("101"));
            (await CoreConnects ("101")).Dispose ();

            // Signing in as another user and running Init must drop admin's saved session.
            UserModel.Logout ("logout", null, false);
            SignIn ("staff", "staff123");
            BrowserManagerModel.Init ();
            Assert.Null (BrowserManagerModel.FindBrowserDataProvider ("101"));

            // What admin saved was deleted, not only left unread.
            UserModel.Logout ("logout", null, false);
            SignIn ("admin", "admin123");
            BrowserManagerModel.Init ();
            Assert.Null (BrowserManagerModel.FindBrowserDataProvider ("101"));
            Assert.False (BrowserManagerModel.HasLastStartBrowser ());
        }

        class Observer : IBrowserObserver
        {
            /// <summary>
            /// Adds to the list are locked so that reports arriving from more than one thread
            /// cannot corrupt it.
            /// </summary>
            public readonly List<(string Id, int State, string Msg)> Failures = new List<(string, int, string)> ();
            public void OnBrowserEnvironmentFinish (string browserId, string arguments, int debuggingPort) { }
            public void OnOpenSucceedBrowser (string browserId) { }
            public void OnOpenFailureBrowser (string browserId, int state, string msg) { lock (Failures) Failures.Add ((browserId, state, msg)); }
            public void OnRunningBrowser (string browserId, int mode, int progress) { }
            public void OnCloseBrowser (string browserId, int state) { }
        }

        [Fact]
        public void AnOpenIsRefusedOrFailsWhenTheCoreIsMissingTheStoreUnseenOrTheCoreDoesNotStartAndAReopenStartsAnew ()
        {
            var observer = new Observer ();
            BrowserManagerModel.AddBrowserObserver (observer);
            try {
                // Without the core it offers the core's install instead.
                AppInstallHelper.UnInstall (Core);
                // With the core uninstalled, the open returns false without starting the core, so
                // the start count must stay unchanged.
                var starts = CoreStarts ();
                Assert.False (Open ("101"));
                // The install offer appears as a dialog screen, which Clear then closes.
                Device.WaitFor<SuperBrowser.App.CommonDialogActivity> ();
                Device.Clear ();
                AppInstallHelper.Install (Device.Apk (Core));
                Assert.Equal (starts, CoreStarts ());
                // A second open within 1.2 s is refused.
                Assert.True (Open ("101"));
                // This call comes straight after Open with no sleep, so it falls within the 1.2
                // second window and is refused.
                Assert.False (BrowserManagerModel.OpenWebBrowser ("101", 0));
                // A reopen launches again with a new provider; one of a store never opened is refused with a toast.
                var provider = BrowserManagerModel.FindBrowserDataProvider ("101");
                // The sleep lets the reopen get past the same window.
                Thread.Sleep (1300);
                Assert.True (BrowserManagerModel.ReOpenWebBrowser ("101"));
                Assert.NotSame (provider, BrowserManagerModel.FindBrowserDataProvider ("101"));
                // The count is starts + 2: one start for the open and one for the reopen.
                Assert.Equal (starts + 2, CoreStarts ());
                // Store 104 was never opened, so the reopen is refused and a toast is shown.
                Assert.False (BrowserManagerModel.ReOpenWebBrowser ("104"));
                Assert.Contains ("没有已启动过的账号", Android.Widget.Toast.Shown);
                BrowserManagerModel.CloseWebBrowser ("101");

                UserModel.Logout ("logout", null, false);
                SignIn ("staff", "staff123");
                // Staff cannot open store 102. The open fails with status 2, and the observer gets
                // exactly one failure, for 102 with State.fail.
                Assert.False (Open ("102"));
                Assert.Equal (2, BrowserManagerModel.GetBrowserStateById ("102").status);
                Assert.Equal (new [] { ("102", BrowserTaskInfo.State.fail) }, observer.Failures.Select (f => (f.Id, f.State)));
            } finally {
                // Removing the observer and closing every browser keep this test's state out of
                // the next test.
                BrowserManagerModel.RemoveBrowserObserver (observer);
                BrowserManagerModel.CloseAllWebBrowser (0);
            }
        }
    }
}
