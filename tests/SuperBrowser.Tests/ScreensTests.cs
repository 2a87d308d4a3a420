/*
 * Drives the app's activities end to end on the started app, with the BackEnd server process
 * behind them. Each test opens a screen, taps views through Device, and waits for the next
 * activity with Device.WaitFor or for an asynchronous condition with ServerApiTests.WaitFor. The
 * constructor and Dispose bring the device back to a signed-out guest with no open screens, so
 * each test begins from that state. Where a screen depends on stored settings, such as the guide,
 * first-run and advertisement keys, these are written to LocalStorageModel before the screen
 * opens. View changes are made inside ActivityThread.RunOnMainSync.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowser.Model;
using SuperBrowser.Widget;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Config;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The app's screens on the started app: the user taps their views and reads them.</summary>
    [Collection ("App")]
    public class ScreensTests : IClassFixture<BackEnd>, IDisposable
    {
        /// <summary>
        /// Shared by all the class's tests through IClassFixture, so they use one server process
        /// and one data file; tests read it to check what the server saved.
        /// </summary>
        readonly BackEnd backEnd;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before each one: screens
        /// are cleared, the user is signed out and the logout message is emptied, so an earlier
        /// test cannot change the first screen shown.
        /// </summary>
        public ScreensTests (AppParts app, BackEnd backEnd)
        {
            this.backEnd = backEnd;
            Device.Start ();
            Device.Clear ();
            Device.SignOut ();
            LoginActivity.SetupLogOutMsg ("");
        }

        /// <summary>
        /// Repeats the reset after each test, so whatever runs next also finds a guest with no
        /// screens open.
        /// </summary>
        public void Dispose ()
        {
            Device.Clear ();
            Device.SignOut ();
        }

        /// <summary>
        /// Reads the URL held by the web view with the given id on the current screen; tests
        /// compare it with the address a screen should load.
        /// </summary>
        static string PageOf (int webViewId) => Device.View<CommonWebView> (webViewId).Url;

        // ---- guide ----

        [Fact]
        public void TheGuideShowsFourPagesAndTheLastPagesButtonTakesAGuestToSignIn ()
        {
            // Setting the flag to 0 lets the test see the guide set it back to 1 once it has been
            // shown.
            LocalStorageModel.SetLocalStorage ("IsShowGuide", "0");
            GuideActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<GuideActivity> ();
            var pager = Device.View<ViewPager> (Resource.Id.mViewPager);
            // The adapter holds four pages, indexes 0 to 3.
            Assert.Equal (4, pager.Adapter.Count);
            Assert.Equal ("移动办公", Device.View<TextView> (Resource.Id.txt_maintitle).Text);
            // The flag is written after the screen appears, so it is polled for up to ten seconds
            // instead of being asserted at once.
            ServerApiTests.WaitFor (() => LocalStorageModel.GetLocalStorage ("IsShowGuide") == "1");

            // Pager changes must run on the main thread; index 3 is the last of the four pages,
            // where the button that leads on is tapped.
            ActivityThread.RunOnMainSync (() => pager.CurrentItem = 3);
            Assert.Equal ("实力提速出海", Device.View<TextView> (Resource.Id.txt_maintitle).Text);
            Device.Tap (Resource.Id.btn_send);

            // A guest is taken to sign-in rather than to the main screen.
            Device.WaitFor<LoginActivity> ();
        }

        [Fact]
        public void BackOrALeftSwipePastTheLastGuidePageTakeASignedInUserToTheMainScreen ()
        {
            Device.SignIn ();
            GuideActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<GuideActivity> ();
            // For a signed-in user the last page's button is hidden, so back and swiping are the
            // ways on.
            Assert.Equal (ViewStates.Gone, Device.View<View> (Resource.Id.btn_send).Visibility);
            ActivityThread.PressBack ();
            Device.WaitFor<MainActivity> ();

            GuideActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<GuideActivity> ();
            var pager = Device.View<ViewPager> (Resource.Id.mViewPager);
            // A touch that goes down at x 900 and up at x 100 on the same row, both at time 0, is
            // a leftward swipe of 800 pixels that the pager takes as a move to the next page.
            void Swipe () => ActivityThread.RunOnMainSync (() => {
                pager.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, 900, 500, MetaKeyStates.None));
                pager.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Up, 100, 500, MetaKeyStates.None));
            });
            Swipe ();
            // From page 0 the swipe lands on page 1, so a swipe before the last page only turns
            // the page.
            Assert.Equal (1, pager.CurrentItem);
            ActivityThread.RunOnMainSync (() => pager.CurrentItem = 3);
            // The same swipe on the last page has no page to go to, and it leaves the guide for
            // the main screen.
            Swipe ();
            Device.WaitFor<MainActivity> ();
        }

        // ---- permissions ----

        [Fact]
        public void OnTheFirstRunTheMainScreenAsksConsentThenThePermissionsAndKeepsThoseGranted ()
        {
            // IsFirstRun set to 1, with no stored request flag, no stored granted list and an
            // empty in-memory granted list, makes the main screen start the consent flow as on a
            // fresh install.
            LocalStorageModel.SetLocalStorage ("IsFirstRun", "1");
            LocalStorageModel.SetLocalStorage ("RequestPermissiones", null);
            LocalStorageModel.SetLocalStorage ("GrantedPermission", null);
            BaseActivity._grandtedList.Clear ();
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);

            // The consent screen opens on top of the main screen before any permission is asked.
            Device.WaitFor<PermissionActivity> ();
            var results = new ConcurrentQueue<BaseActivity.ActivityResultArg> ();
            // The handler is attached after the consent screen is up but before consent is given,
            // so the result of the request is caught.
            ActivityThread.Activities.OfType<MainActivity> ().Single ().onRequestPermissionsResultEvent += (sender, result) => results.Enqueue (result);
            Assert.Equal (AndroidApp.This.GetString (Resource.String.permission_default_tip), Device.View<TextView> (Resource.Id.PermissionActivity_Content).Text);
            Assert.Equal ("同意", Device.View<TextView> (Resource.Id.PermissionActivity_RightBtn).Text);
            // The right button gives consent and starts the permission request.
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);

            // The granted list is stored asynchronously; once the phone-state permission is in it,
            // the storage permission, the request flag and CheckNeedPermission are checked.
            ServerApiTests.WaitFor (() => LocalStorageModel.GetLocalStorage ("GrantedPermission")?.Contains ("android.permission.READ_PHONE_STATE") == true);
            Assert.Contains ("android.permission.WRITE_EXTERNAL_STORAGE", LocalStorageModel.GetLocalStorage ("GrantedPermission"));
            Assert.Equal ("1", LocalStorageModel.GetLocalStorage ("RequestPermissiones"));
            Assert.True (PermissionsModel.CheckNeedPermission ("android.permission.WRITE_EXTERNAL_STORAGE"));
            // The screen tells who listens how the request was answered.
            ServerApiTests.WaitFor (() => results.Count == 1);
            Assert.Equal (Result.Ok, results.Single ().result);
            // One event arrives for the whole request, and its count equals the number of
            // permissions the app needs.
            Assert.Equal (BaseActivity.needPermissions.Count, results.Single ().count);
            Assert.True (PermissionsModel.IsGranted);
        }

        [Fact]
        public void RefusingConsentAsksNothingAndThePermissionTipLeadsToTheAppsSettingsPage ()
        {
            // Same fresh-install state as in the consent test above.
            LocalStorageModel.SetLocalStorage ("IsFirstRun", "1");
            LocalStorageModel.SetLocalStorage ("RequestPermissiones", null);
            LocalStorageModel.SetLocalStorage ("GrantedPermission", null);
            BaseActivity._grandtedList.Clear ();
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<PermissionActivity> ();
            // The left button refuses consent, and the main screen then shows.
            Device.Tap (Resource.Id.PermissionActivity_LeftBtn);
            Device.WaitFor<MainActivity> ();
            // Settle lets pending work finish, so the null request flag shows that nothing was
            // asked later either.
            Device.Settle ();
            Assert.Null (LocalStorageModel.GetLocalStorage ("RequestPermissiones"));

            // Opens the tip for a missing permission directly; its right button leads to the
            // system settings.
            PermissionsModel.GoToPermissionSetting ("存储", PermissionsModel.packgeName, AndroidApp.This);
            Device.WaitFor<CommonDialogActivity> ();
            Assert.Equal ("去设置", Device.View<TextView> (Resource.Id.PermissionActivity_RightBtn).Text);
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);
            // Intents that leave the app are recorded in OutsideIntents; the last one must open
            // the app-details settings page, with the app's own package URI as its data.
            ServerApiTests.WaitFor (() => ActivityThread.OutsideIntents.LastOrDefault ()?.Action == "android.settings.APPLICATION_DETAILS_SETTINGS");
            Assert.Equal ("package:com.welvozo.smanager", ActivityThread.OutsideIntents.Last ().Data.ToString ());
        }

        // ---- sign-in and sign-out, main screen ----

        [Fact]
        public void SigningInOnTheLoginPageOpensTheMainScreenAndALogoutToSignInShowsItsMessage ()
        {
            // The login screen loads the admin site's login route in its web view.
            LoginActivity.OpenActivity (AndroidApp.This, false);
            var login = Device.WaitFor<LoginActivity> ();
            Assert.Equal (ServerApiConfig.GetAdminUrl ("index.html#/login"), PageOf (Resource.Id.common_webview));

            // Signing in while the login screen is open replaces it with the main screen.
            Device.SignIn ();

            var main = Device.WaitFor<MainActivity> ();
            // MainActivity.Instance points at the screen just opened, and the login screen has
            // been destroyed rather than left underneath.
            Assert.Same (main, MainActivity.Instance);
            Assert.Equal (ServerApiConfig.GetAdminUrl ("index.html#/workbench"), PageOf (Resource.Id.common_webview));
            Assert.True (login.IsDestroyed);

            // A logout whose last argument is true sends the user to the login screen, whose URL
            // carries the message as a message query parameter; the main screen is destroyed.
            UserModel.Logout ("kicked", "signed-in-elsewhere", true);
            Device.WaitFor<LoginActivity> ();
            Assert.Equal (ServerApiConfig.GetAdminUrl ("index.html#/login") + "?message=signed-in-elsewhere", PageOf (Resource.Id.common_webview));
            Assert.True (main.IsDestroyed);
        }

        [Fact]
        public void AGuestOnALoginGatedScreenIsSentToSignIn ()
        {
            // Opening the main screen as a guest lands on sign-in, and no MainActivity stays in
            // the activity list.
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<LoginActivity> ();
            Assert.DoesNotContain (ActivityThread.Activities, a => a is MainActivity);
        }

        // ---- web pages ----

        [Fact]
        public void TheWebViewGivesThePageItsInitDataAndOpensItsWindows ()
        {
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();
            var web = Device.View<CommonWebView> (Resource.Id.common_webview);
            // Calls a method of the JavaScript interface that the page sees as
            // __BROWSER_INIT_DATA__ and casts its result to a string.
            string Call (string method) => (string) web.CallJavascriptInterface ("__BROWSER_INIT_DATA__", method);
            Assert.Equal ("BrowserWorkbench", Call ("bid"));
            Assert.Equal ("1", Call ("cid"));
            // The port, key and API URL are compared with the running plugin channel and server
            // API, so the page reads the values in use.
            Assert.Equal (PluginWSChannel.GetPort ().ToString (), Call ("pid"));
            Assert.Equal (PluginWSChannel.GetWSKey (), Call ("sid"));
            Assert.Equal (SEMSServerAPI.URL, Call ("apiid"));

            // openWindow opens the given address in a new CommonWebActivity, and backPressed from
            // that page returns to the main screen.
            web.CallJavascriptInterface ("__BROWSER_INIT_DATA__", "openWindow", "http://127.0.0.1:1/notice");
            Device.WaitFor<CommonWebActivity> ();
            var page = Device.View<CommonWebView> (Resource.Id.CommonShowUrlView_webview);
            Assert.Equal ("http://127.0.0.1:1/notice", page.Url);

            page.CallJavascriptInterface ("__BROWSER_INIT_DATA__", "backPressed");
            Device.WaitFor<MainActivity> ();
        }

        [Fact]
        public void AssetPagesComeFromTheAppsAssetsAndLinksOfOtherSchemesLeaveThePage ()
        {
            // The fileasset scheme is answered from the app's assets, not from the network.
            CommonWebActivity.OpenActivity (AndroidApp.This, "fileasset:///loadinggif.gif", true, true);
            Device.WaitFor<CommonWebActivity> ();
            var web = Device.View<CommonWebView> (Resource.Id.CommonShowUrlView_webview);
            Assert.Equal ("image/gif", web.PageResponse.MimeType);
            // A GIF file begins with the G of its signature, so the first byte shows that the
            // asset's own bytes were served; the loading view is hidden once the page has loaded.
            Assert.Equal ((byte) 'G', (byte) web.PageResponse.Data.ReadByte ());
            Assert.Equal (ViewStates.Gone, web.loadingView.Visibility);

            var outside = ActivityThread.OutsideIntents.Count;
            // A link of another scheme followed from the page leaves the current URL as it was and
            // adds no entry to the outside intents counted before.
            web.NavigateFromPage ("weixin://wap/pay?prepayid=1");
            Device.Settle ();
            Assert.Equal ("fileasset:///loadinggif.gif", web.Url);
            Assert.Equal (outside, ActivityThread.OutsideIntents.Count);

            // The back button closes this screen, the only one open, which leaves no activities.
            Device.Tap (Resource.Id.toptitile_back);
            Assert.Empty (ActivityThread.Activities);
        }

        [Fact]
        public void TheLinkScreenOpenedAgainFromBehindAnotherScreenShowsTheNewLink ()
        {
            Device.SignIn ();
            // The link screen is opened first and then covered by the main screen, so the second
            // open happens with a link screen behind; the shown URL must be the second link, not
            // the first.
            CommonShowUrlActivity.OpenActivity (AndroidApp.This, 0, "https://portal.example/first", true);
            Device.WaitFor<CommonShowUrlActivity> ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();

            CommonShowUrlActivity.OpenActivity (AndroidApp.This, 0, "https://portal.example/second", true);
            Device.WaitFor<CommonShowUrlActivity> ();
            Assert.Equal ("https://portal.example/second", PageOf (Resource.Id.CommonShowUrlView_webview));
        }

        // ---- account switch ----

        [Fact]
        public async Task ThePagesShowSwitchOpensTheSwitchPageWhichASignInOrTheCloseSwitchEnds ()
        {
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();
            // Page.Open connects a test page to the plugin channel; each call names the page
            // B-switch, then the module and the action, with its arguments in a JArray.
            using (var page = await PluginWSChannelTests.Page.Open ()) {
                await page.Ask ("B-switch", "WsAuthoModule", "ClientConnected");
                var show = new JArray (new JObject { ["user_id"] = "1002", ["company_id"] = "1", ["company_name"] = "Company", ["token"] = "t0k" });
                // ShowSwitch answers ret 0 and opens the switch screen, whose URL carries the
                // target user, company, company name and token as query parameters.
                Assert.Equal (0, (await page.Ask ("B-switch", "UserModule", "ShowSwitch", show)).Value<int> ("ret"));
                Device.WaitFor<SwitchLoadingActivity> ();
                Assert.Equal (ServerApiConfig.GetAdminUrl ("index.html#/switch/await?user_id_switch=1002&company_id_switch=1&company_name=Company&token=t0k"), PageOf (Resource.Id.webview));
                // A sign-in through the channel ends the switch and returns to the main screen.
                await page.Ask ("B-switch", "UserModule", "Login", new JArray (new JObject { ["username"] = "staff", ["password"] = "staff123" }));
                Device.WaitFor<MainActivity> ();

                // Second round: the same switch, shown again, is ended by CloseSwitch, which
                // leaves no switch screen behind.
                await page.Ask ("B-switch", "UserModule", "ShowSwitch", show);
                Device.WaitFor<SwitchLoadingActivity> ();
                await page.Ask ("B-switch", "UserModule", "CloseSwitch");
                Device.WaitFor<MainActivity> ();
                Assert.DoesNotContain (ActivityThread.Activities, a => a is SwitchLoadingActivity);
            }
        }

        // ---- advertisement ----

        static void StoreTheAd ()
        {
            // The stored ad is cleared before the fetch, so polling for id 1 waits until the
            // fetched ad has been taken in.
            LocalStorageModel.SetLocalStorage ("AdvertisementPage", "");
            AdvertisementActivity.GetAdvertisementPage ();
            ServerApiTests.WaitFor (() => AdvertisementActivity.mobileHome?.id == 1);
        }

        [Fact]
        public void TheAdShowsTheServersAdAndItsSkipGoesOnToSignInForAGuest ()
        {
            StoreTheAd ();
            AdvertisementActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<AdvertisementActivity> ();
            // The image loads after the screen shows, so its width is polled; 1080 is the width of
            // the ad image the server hands out.
            ServerApiTests.WaitFor (() => Device.View<ImageView> (Resource.Id.AdvertisementImage).ImageBitmap?.Width == 1080);
            Assert.StartsWith ("跳过 ", Device.View<TextView> (Resource.Id.AdvertisementCountDown).Text);

            // Tapping the countdown skips the ad; a guest goes on to sign-in, and the server
            // records a confirm for ad 1, read from its saved data.
            Device.Tap (Resource.Id.AdvertisementCountDown);

            Device.WaitFor<LoginActivity> ();
            ServerApiTests.WaitFor (() => backEnd.Data () ["ad_confirms"]?.Any (c => (string) c ["ad_info_id"] == "1") == true);
        }

        [Fact]
        public void TappingTheAdOpensItsLinkAndTheCountdownEndsAtTheMainScreenForAUser ()
        {
            Device.SignIn ();
            StoreTheAd ();
            AdvertisementActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<AdvertisementActivity> ();
            // Tapping the image opens the ad's link in the link screen; for a signed-in user, its
            // back button goes on to the main screen.
            Device.Tap (Resource.Id.AdvertisementImage);
            Device.WaitFor<CommonShowUrlActivity> ();
            Assert.Equal ("https://portal.example/welcome", PageOf (Resource.Id.CommonShowUrlView_webview));
            Device.Tap (Resource.Id.toptitile_back);
            Device.WaitFor<MainActivity> ();

            // Second round: nothing is tapped, and the 5.5 s wait lets the countdown run out,
            // which leads to the main screen.
            Device.Clear ();
            AdvertisementActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<AdvertisementActivity> ();
            System.Threading.Thread.Sleep (5500);
            Device.WaitFor<MainActivity> ();
        }

        [Fact]
        public void AnAdWithoutAnImageOrWhoseImageIsSlowShowsItsCountdownAndBackGoesOnOnce ()
        {
            // Port 0 makes the OS pick a free port; the listener is started but never accepts or
            // answers, so an image fetched from it gets no reply.
            var slowServer = new System.Net.Sockets.TcpListener (System.Net.IPAddress.Loopback, 0);
            slowServer.Start ();
            try {
                // Two cases, one ad with an empty image address and one whose image never arrives;
                // both must show the countdown and no bitmap.
                foreach (var img in new [] { "", "http://127.0.0.1:" + ((System.Net.IPEndPoint) slowServer.LocalEndpoint).Port + "/ad.png" }) {
                    // The ad is stored directly, with the same third argument true as in the
                    // cleanup below, instead of being fetched.
                    LocalStorageModel.SetLocalStorage ("AdvertisementPage", new JArray (new JObject { ["id"] = 7, ["title"] = "Ad", ["img"] = img }).ToString (), true);
                    AdvertisementActivity.OpenActivity (AndroidApp.This);
                    Device.WaitFor<AdvertisementActivity> ();
                    Assert.StartsWith ("跳过 ", Device.View<TextView> (Resource.Id.AdvertisementCountDown).Text);
                    Assert.Null (Device.View<ImageView> (Resource.Id.AdvertisementImage).ImageBitmap);
                    // Back during the countdown goes on to sign-in, and the countdown's end does not again.
                    ActivityThread.PressBack ();
                    Device.WaitFor<LoginActivity> ();
                    // Clears the screens before the next case; the countdown of the ad screen just
                    // left may still be running.
                    Device.Clear ();
                }
                // Waiting 5.5 s lets any countdown started above run out; an empty activity list
                // shows that none of them opened a screen after back had already gone on.
                Device.Settle (5500);
                Assert.Empty (ActivityThread.Activities);
            } finally {
                // The listener is stopped and the stored ad emptied even when an assertion fails,
                // so later tests do not get this ad.
                slowServer.Stop ();
                LocalStorageModel.SetLocalStorage ("AdvertisementPage", "", true);
            }
        }

        // ---- dialogs and the store's long-press menu ----

        [Fact]
        public void ADialogAnswersItsCallerAndANewOneAnswersThePendingOneNoAndClosesIt ()
        {
            var answers = new ConcurrentQueue<string> ();
            // Each answer is queued with its dialog's name; ok is true for the right button, as
            // the asserted answers show.
            CommonDialogModel.ShowDialog ("first?", "no", "yes", ok => answers.Enqueue ("first " + ok));
            Device.WaitFor<CommonDialogActivity> ();
            Assert.Equal ("first?", Device.View<TextView> (Resource.Id.PermissionActivity_Content).Text);

            // Showing a second dialog while the first is open answers the first with false and
            // replaces its text.
            CommonDialogModel.ShowDialog ("second?", "no", "yes", ok => answers.Enqueue ("second " + ok));
            ServerApiTests.WaitFor (() => Device.View<TextView> (Resource.Id.PermissionActivity_Content)?.Text == "second?");
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);

            ServerApiTests.WaitFor (() => answers.Count == 2);
            Assert.Equal (new [] { "first False", "second True" }, answers);
            // Once answered, no dialog screen stays open.
            ServerApiTests.WaitFor (() => !ActivityThread.Activities.Any (a => a is CommonDialogActivity));

            // A dialog that the answer of another opens gets its own answer, and that one only one.
            CommonDialogModel.ShowDialog ("third?", "no", "yes", ok => {
                answers.Enqueue ("third " + ok);
                if (ok)
                    CommonDialogModel.ShowDialog ("fourth?", "no", "yes", ok4 => answers.Enqueue ("fourth " + ok4));
            });
            Device.WaitFor<CommonDialogActivity> ();
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);
            // Device.Top gives the top screen; its content text shows that the fourth dialog has
            // opened from the third's answer.
            ServerApiTests.WaitFor (() => (Device.Top ()?.FindViewById (Resource.Id.PermissionActivity_Content) as TextView)?.Text == "fourth?");
            Device.Tap (Resource.Id.PermissionActivity_LeftBtn);
            ServerApiTests.WaitFor (() => answers.Count == 4);
            // Settle after four answers gives any extra answer time to arrive, so the list proves
            // that each dialog answered exactly once.
            Device.Settle ();
            Assert.Equal (new [] { "first False", "second True", "third True", "fourth False" }, answers);
        }

        [Fact]
        public void TheLongPressMenuGreysEntriesWithoutTheRightAndAnswersTheTappedOneOrNullOnClose ()
        {
            // Each entry is a tag, a label and an icon id joined by #; only the third adds #true,
            // and it is the one enabled for the staff user below.
            var menu = new [] { "auth#账号授权#" + Resource.Mipmap.back, "clear#清除所有缓存#" + Resource.Mipmap.back, "open#打开#" + Resource.Mipmap.back + "#true" };
            // The menu's entries are the tagged LinearLayouts in the top screen's view tree, in
            // order.
            LinearLayout [] Entries () => Device.Top ().Window.DecorView.Tree.OfType<LinearLayout> ().Where (l => l.Tag != null).ToArray ();
            var chosen = new ConcurrentQueue<string> ();

            // Signed in as staff, only the entry ending in #true gets a click listener.
            Device.SignIn ("staff", "staff123");
            CommonNativeIMP.SysInfoHelper.LongTouchBox (new JObject { ["requestId"] = "store-101", ["title"] = "Store 101", ["items"] = new JArray (menu) });
            Device.WaitFor<CommonLongTouchListBoxActivity> ();
            Assert.Equal ("Store 101", Device.View<TextView> (Resource.Id.tv_title).Text);
            Assert.Equal (new [] { false, false, true }, Entries ().Select (e => e.HasClickListeners));
            // Tapping the enabled entry closes the menu opened through LongTouchBox.
            Device.Tap (Entries () [2]);
            ServerApiTests.WaitFor (() => !ActivityThread.Activities.Any (a => a is CommonLongTouchListBoxActivity));

            Device.SignOut ();
            // Signed in as the default user, every entry is enabled.
            Device.SignIn ();
            CommonLongTouchBoxListBoxModel.ShowBox ("Store 101", menu, tag => chosen.Enqueue (tag ?? "null"));
            Device.WaitFor<CommonLongTouchListBoxActivity> ();
            Assert.Equal (new [] { true, true, true }, Entries ().Select (e => e.HasClickListeners));
            // Tapping the first entry answers its tag; a second menu closed with tv_confirm
            // answers null, which is queued as the string null.
            Device.Tap (Entries () [0]);
            CommonLongTouchBoxListBoxModel.ShowBox ("Store 101", menu, tag => chosen.Enqueue (tag ?? "null"));
            Device.WaitFor<CommonLongTouchListBoxActivity> ();
            Device.Tap (Resource.Id.tv_confirm);
            ServerApiTests.WaitFor (() => chosen.Count == 2);
            Assert.Equal (new [] { "auth", "null" }, chosen);
        }
    }
}
