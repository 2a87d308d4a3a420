/*
 * Handles WeChat app payments. OpenActivity signs a pay request, sends it through the WeChat SDK,
 * and keeps the caller's callback and request id in static fields. WeChat later opens this screen,
 * and OnCreate passes the intent back to the SDK so that OnResp receives the result. OnFinish then
 * invokes the callback on a background task with 0 for success or -1 for failure.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Com.Tencent.MM.Opensdk.Openapi;
using System;
using SuperBrowserCommonShared.Helpers;
using Com.Tencent.MM.Opensdk.Modelbase;
using SuperBrowserShared.Config;
using System.Text;
using Com.Tencent.MM.Opensdk.Modelpay;
using SuperBrowser.App;
using SuperBrowser.Attr;

namespace SuperBrowser.App
{
    [FinishAnimFade]
    [Activity(Label = "@string/app_name", Name = "com.welvozo.smanager.wxapi.WXPayEntryActivity",
        Theme = "@style/AppTheme.Transparent", Exported = true)]
    public class WeChatPayActivity : BaseActivity, IWXAPIEventHandler
    {
        private static readonly string appid = "YOUR_WECHAT_APP_ID";
        private static readonly string mchid = "YOUR_WECHAT_MCH_ID";
        private static string API_KEY = "YOUR_WECHAT_API_KEY";

        /// <summary>
        /// Static because the request is sent from a static method and its result arrives in a
        /// separately created instance.
        /// </summary>
        static string sRequestId;
        int payType;
        string args;
        IWXAPI wxapi;

        static Action<int, string> sCallback;

        public static void OpenActivity(Context context, string requestId, string args, Action<int, string> callback)
        {
            sCallback = callback;
            sRequestId = requestId;
            var intent = Createintent(context, typeof(WeChatPayActivity));
            intent.PutExtra("requestId", requestId);
            intent.PutExtra("args", args);
            // args must hold the nonce string and the prepay id separated by '|'. With fewer than
            // two parts, the indexing throws.
            string[] array = args.Split('|');
            PayReq req = new PayReq();
            req.AppId = appid;
            req.NonceStr = array[0];
            req.PrepayId = array[1];
            req.PartnerId = mchid;
            req.PackageValue = "Sign=WXPay";
            req.TimeStamp = TimeHelper.GetMillisecondTime().ToString();
            // The signed fields are listed in alphabetical key order and the API key is appended.
            // The upper-cased MD5 of that string becomes Sign.
            var signStr = "appid=" + appid + "&noncestr=" + req.NonceStr + "&package=" + req.PackageValue + "&partnerid=" + req.PartnerId + "&prepayid=" + req.PrepayId + "&timestamp=" + req.TimeStamp;
            signStr = signStr + "&key=" + API_KEY;
            req.Sign = SecurityHelper.GetMD5(signStr, Encoding.UTF8).ToUpper();
            Com.Tencent.MM.Opensdk.Openapi.IWXAPI iwxapi = WXAPIFactory.CreateWXAPI(AndroidApp.This, appid, true);
            var sendReq = iwxapi.SendReq(req);
            // If the request cannot be sent, -1 is reported with a message asking the user to
            // install WeChat.
            if (!sendReq)
                OnFinish(requestId, sendReq ? 1 : -1, "调用微信失败，请先安装微信");
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            wxapi = WXAPIFactory.CreateWXAPI(this, appid, true);
            wxapi?.HandleIntent(Intent, this);
           
        }
        public void OnReq(BaseReq p0)
        {
            Console.WriteLine("*******OnReq");
        }

        public void OnResp(BaseResp baseResp)
        {
            Console.WriteLine("*******OnResp");
            if (baseResp.Type == 5)  // ConstantsAPI.COMMAND_PAY_BY_WX 
            {
                // Error code 0 is reported as success with 0. Any other code is reported as -1
                // with the code in the message. The screen closes in both cases.
                if (baseResp.MyErrCode == 0)
                {
                    AndroidApp.RunOnUiThread(() =>
                    {
                        OnFinish(sRequestId, 0, "支付成功");
                        Finish();
                    });
                }
                else
                {
                    AndroidApp.RunOnUiThread(() =>
                    {
                        OnFinish(sRequestId, -1, "支付未成功，请重新支付!（" + baseResp.MyErrCode.ToString() + "）");
                        Finish();
                    });

                }
            }
        }

        internal static void OnFinish(string requestId, int isConfirm, string msg)
        {
            TaskHelpers.Run(() =>
            {
                // Only the pending request's result is delivered. Clearing sRequestId first stops
                // a later call with the same id from invoking the callback again.
                if (sRequestId == requestId)
                {
                    sRequestId = null;
                    sCallback?.Invoke(isConfirm, msg);
                }
            });
        }
    }
}
