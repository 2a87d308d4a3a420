/*
 * Checks payment answers from CommonNativeIMP.WndowHelper, given a signed-in user with
 * MainActivity open. A payment is asked for either by a page over the plugin channel or by calling
 * DoWeChatPay or DoAliPay directly. Pay turns the helper's callback into a task that completes on
 * the first answer. Any extra answer does not reach that task, so the last test counts answers
 * with its own wrapper.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowserCommonShared.Native;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// Payments through the window helper (PayModel): Alipay for type 0, WeChat otherwise. The
    /// billing stand-ins never take a payment, so every payer hears -1 and why.
    /// </summary>
    [Collection ("App")]
    public class PaymentTests : IClassFixture<BackEnd>, IDisposable
    {
        /// <summary>
        /// Signs in and opens MainActivity before each test, because the pay flows need a screen to
        /// start from. Dispose clears the screens and signs out.
        /// </summary>
        public PaymentTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            Device.Clear ();
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            Device.WaitFor<MainActivity> ();
        }

        public void Dispose ()
        {
            Device.Clear ();
            Device.SignOut ();
        }

        /// <summary>
        /// TrySetResult keeps the first (code, msg) pair and ignores any later one, so the task
        /// reflects only the first answer.
        /// </summary>
        static Task<(int code, string msg)> Pay (Action<string, Action<int, string>> pay, string args)
        {
            var answer = new TaskCompletionSource<(int, string)> ();
            pay (args, (code, msg) => answer.TrySetResult ((code, msg)));
            return answer.Task;
        }

        [Fact]
        public async Task APagesAlipayPaymentIsAnsweredUnpaidWithItsStatus ()
        {
            using (var page = await PluginWSChannelTests.Page.Open ()) {
                // The page must send ClientConnected first; before that, the channel answers -1 to
                // any message.
                await page.Ask ("B-pay", "WsAuthoModule", "ClientConnected");
                // The single argument is an order string of key=value pairs. The reply's returnObj
                // carries code -1 and an error text that ends in the status 6001.
                var reply = await page.Ask ("B-pay", "PayModule", "DoShare", new JArray ("app_id=1&biz_content=%7B%7D&sign=x"));
                Assert.Equal (-1, reply ["returnObj"].Value<int> ("code"));
                Assert.Equal ("支付未成功，请重新支付!（6001）", reply ["returnObj"].Value<string> ("errMsg"));
            }
        }

        [Fact]
        public async Task AWeChatPaymentAsksToInstallWeChatOrIsAnsweredUnpaidThroughItsEntryScreen ()
        {
            // With no payment app installed, the helper answers at once with -1 and a message
            // asking for the app to be installed.
            var (code, msg) = await Pay (CommonNativeIMP.WndowHelper.DoWeChatPay, "nonce|prepay-1").WaitAsync (TimeSpan.FromSeconds (10));
            Assert.Equal ((-1, "调用微信失败，请先安装微信"), (code, msg));

            // Once the package is installed, the payment goes through its entry screen, which
            // answers -2. Afterwards MainActivity must be back on top.
            AppInstallHelper.Install (Device.Apk ("com.tencent.mm"));
            try {
                (code, msg) = await Pay (CommonNativeIMP.WndowHelper.DoWeChatPay, "nonce|prepay-2").WaitAsync (TimeSpan.FromSeconds (10));
                Assert.Equal ((-1, "支付未成功，请重新支付!（-2）"), (code, msg));
                Device.WaitFor<MainActivity> ();
            } finally {
                AppInstallHelper.UnInstall ("com.tencent.mm");
            }
        }

        [Fact]
        public async Task APaymentWithoutAScreenFailsAndAnAnsweredPayerIsNotAnsweredAgain ()
        {
            // The first payment finishes before the second starts. The wrapper counts how many
            // times the second payer is answered.
            var first = Pay (CommonNativeIMP.WndowHelper.DoWeChatPay, "nonce|prepay-3");
            await first.WaitAsync (TimeSpan.FromSeconds (10));
            int answers = 0;
            var second = Pay ((args, cb) => CommonNativeIMP.WndowHelper.DoWeChatPay (args, (c, m) => { answers++; cb (c, m); }), "nonce|prepay-4");
            await second.WaitAsync (TimeSpan.FromSeconds (10));

            // Clearing the screens leaves no activity, so DoAliPay answers -1 with an empty
            // message. After settling, the second payer must still have been answered exactly
            // once.
            Device.Clear ();
            var (code, msg) = await Pay (CommonNativeIMP.WndowHelper.DoAliPay, "app_id=1").WaitAsync (TimeSpan.FromSeconds (10));
            Assert.Equal ((-1, ""), (code, msg));
            Device.Settle ();
            Assert.Equal (1, answers);
        }
    }
}
