/*
 * Checks that push subscriptions follow sign-in. While signed in, the device's tags and aliases
 * match the company and its enabled message types; sign-out empties both. Opening a notification
 * leads to CommonWebActivity showing the page named in its data. Each test starts signed out with
 * no screens and ends the same way. device provides the tags and aliases, and its Deliver posts a
 * notification and returns the id, or -1 when nothing is subscribed to the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Com.Ixvonex.Sdk.Android.Push.Noonesdk;
using SuperBrowser.App;
using SuperBrowser.Widget;
using SuperBrowserShared.Config;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// Push (AliyunPushReceiver): the device's subscription follows the signed-in company's push
    /// config, and an opened notification shows its page; the push server's side is the push
    /// stand-in's Deliver.
    /// </summary>
    [Collection ("App")]
    public class PushTests : IClassFixture<BackEnd>, IDisposable
    {
        readonly CloudPushService device;

        public PushTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            Device.Clear ();
            Device.SignOut ();
            device = PushServiceFactory.Device;
        }

        public void Dispose ()
        {
            Device.Clear ();
            Device.SignOut ();
        }

        /// <summary>
        /// Signs in with the default account and waits for the company_1 tag and the notice_1 and
        /// expire_1 aliases, because subscribing finishes only after sign-in has returned.
        /// </summary>
        void SignInSubscribed ()
        {
            Device.SignIn ();
            ServerApiTests.WaitFor (() => device.Tags.Contains ("company_1") && device.Aliases.Contains ("notice_1") && device.Aliases.Contains ("expire_1"));
        }

        /// <summary>
        /// Stands in for the user's tap on a notification by sending its content intent.
        /// </summary>
        static void Open (int notification) => NotificationManager.Posted [notification].ContentIntent.Send ();

        [Fact]
        public void ASignedInDeviceIsSubscribedToItsCompanyAndAnOpenedNotificationShowsItsPage ()
        {
            // Push notifications go to the sb_push_channel channel, which must be created with
            // high importance.
            Assert.Equal (NotificationImportance.High, NotificationManager.Channels ["sb_push_channel"].Importance);
            Device.SignIn ("other", "other123");
            // The other account leaves exactly company_2 as the only tag and no aliases, which
            // shows the tag set is replaced, not added to.
            ServerApiTests.WaitFor (() => device.Tags.SequenceEqual (new [] { "company_2" }) && device.Aliases.Count == 0);
            Device.SignOut ();
            SignInSubscribed ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();

            // The notification's text joins title and body with a dash, and opening it shows the
            // URL from web_page_url.
            var id = device.Deliver ("notice_1", "Notice", "Read me", new Dictionary<string, string> { ["web_page_url"] = "http://127.0.0.1:1/notice/9" });
            Assert.Equal ("Notice — Read me", NotificationManager.Posted [id].ToString ());
            Open (id);

            Device.WaitFor<CommonWebActivity> ();
            Assert.Equal ("http://127.0.0.1:1/notice/9", Device.View<CommonWebView> (Resource.Id.CommonShowUrlView_webview).Url);
        }

        [Fact]
        public void AGuestsOpenedNotificationWaitsForASignedInScreenAndLogoutUnsubscribes ()
        {
            SignInSubscribed ();
            Device.SignOut ();
            ServerApiTests.WaitFor (() => device.Tags.Count == 0 && device.Aliases.Count == 0);
            // After sign-out the notice_1 alias has no subscriber, so Deliver returns -1.
            Assert.Equal (-1, device.Deliver ("notice_1", "Notice", "Read me", null));

            // Sending to the device id still works while signed out. Its message_id 42 is later
            // shown as the admin notice detail page.
            var id = device.Deliver (device.DeviceId, "Notice", "Read me", new Dictionary<string, string> { ["message_id"] = "42" });
            LoginActivity.OpenActivity (AndroidApp.This, false);
            Device.WaitFor<LoginActivity> ();
            Open (id);
            Device.Settle ();
            // Opened from the login screen, the notification does not open anything yet, and
            // LoginActivity stays on top.
            Assert.IsType<LoginActivity> (Device.Top ());

            // After sign-in, MainActivity sits at the bottom of the stack and the waiting page
            // opens above it.
            Device.SignIn ();
            Device.WaitFor<CommonWebActivity> ();
            Assert.IsType<MainActivity> (ActivityThread.Activities [0]);
            Assert.Equal (ServerApiConfig.GetAdminUrl ("index.html#/user/notice/detail/42?type=push_message"), Device.View<CommonWebView> (Resource.Id.CommonShowUrlView_webview).Url);
        }

        [Fact]
        public void TurningAMessageTypeOffRemovesItsAliasAndTheChoiceIsKept ()
        {
            SignInSubscribed ();
            try {
                // Turning off expire removes only the expire_1 alias; notice_1 stays. The type
                // list records the choice in each type's opened flag.
                AliyunPushReceiver.SetPushMessageConfig ("expire", false);
                ServerApiTests.WaitFor (() => !device.Aliases.Contains ("expire_1"));
                Assert.Contains ("notice_1", device.Aliases);
                var types = AliyunPushReceiver.GetPushUserMsgTypeList ();
                Assert.False (types.Single (t => (string) t ["type"] == "expire").Value<bool> ("opened"));
                Assert.True (types.Single (t => (string) t ["type"] == "notice").Value<bool> ("opened"));
            } finally {
                // expire is turned back on in finally, and the test waits for its alias, so later
                // tests start fully subscribed.
                AliyunPushReceiver.SetPushMessageConfig ("expire", true);
                ServerApiTests.WaitFor (() => device.Aliases.Contains ("expire_1"));
            }
        }
    }
}
