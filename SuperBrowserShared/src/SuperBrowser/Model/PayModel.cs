/*
 * Runs one payment at a time and reports it through a (code, message) callback. Pay first cancels
 * any pending request by calling its callback with -1. It then stores the arguments and a new GUID
 * request id, and pays either through the Alipay SDK on the current activity (type 0) or through
 * WeChatPayActivity (any other type). Alipay results return through OnFinish, which matches the
 * id. The WeChat path calls the callback directly and clears sCallback only if no newer Pay has
 * replaced it.
 */
using Android.App;
using Com.Alipay.Sdk.App;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xamarin.Essentials;

namespace SuperBrowser.Model
{
    public class PayModel
    {
        private static Action<int, string> sCallback;
        private static string sRequestId;
        private static string sArgs;
        public static void Pay(string args,Action<int, string> callback,int type)
        {
            if (sCallback != null)
            {
                sRequestId = null;
                sArgs = null;
                sCallback(-1,"");
            }
            sArgs = args;
            sRequestId = Guid.NewGuid().ToString();
            sCallback = callback;
            if (type == 0)
            {
                AliPay(Platform.CurrentActivity, sRequestId);
            }else
            {
                WeChatPayActivity.OpenActivity(AndroidApp.This, sRequestId, sArgs, (code, msg) => { if (sCallback == callback) sCallback = null; callback(code, msg); });
            }
        }

        /// <summary>
        /// PayTask is created on the UI thread and its blocking PayV2 call runs on a background
        /// task; a null activity ends the request at once with -1.
        /// </summary>
        internal static bool AliPay(Activity activity, string requestId)
        {
            var args = sArgs;
            AndroidApp.RunOnUiThread(() =>
            {
                if (activity == null)
                {
                    OnFinish(requestId, false, "");
                    return;
                }
                var alipay = new PayTask(activity);
                TaskHelpers.Run(() =>
                {
                    var result = alipay.PayV2(args, true);
                    // Flattens the result map into key=value& pairs. For example, resultStatus
                    // 6001 yields resultStatus=6001&, and the regex below captures 6001 for the
                    // failure message; only 9000 counts as success.
                    StringBuilder sb = new StringBuilder();
                    string resultStatus = null;
                    foreach (var item in result)
                    {
                        sb.Append($"{item.Key}={item.Value}&");
                        if (string.Equals(item.Key, "resultStatus"))
                        {
                            resultStatus = item.Value;
                        }
                    }
                    Boolean success = string.Equals(resultStatus, "9000");
                    var match = Regex.Match(sb.ToString(), "Status=(.*?)&");
                    var status = "";
                    if (match.Success)
                    {
                        status = match.Groups[1].Value;
                    }
                    // Both calls carry the same id, so only whichever OnFinish runs first passes
                    // the compare-and-clear, and the other does nothing.
                    OnFinish(requestId, success, success ? "支付成功" : $"支付未成功，请重新支付!（{status}）");
                    AndroidApp.RunOnUiThread(() =>
                    {
                        OnFinish(requestId, success, sb.ToString());
                    });
                });
            });
            return sRequestId != requestId;

        }


        /// <summary>
        /// The callback gets 0 on success and -1 otherwise. It is dropped once it has fired, so a
        /// later Pay does not answer it again.
        /// </summary>
        internal static void OnFinish(string requestId,bool isConfirm, string msg)
        {
            TaskHelpers.Run(() =>
            {
                // Atomically clears the id only if it still belongs to this request, so concurrent
                // finishes for it cannot both fire.
                if (Interlocked.CompareExchange(ref sRequestId, null, requestId) == requestId)
                {
                    sCallback?.Invoke(isConfirm ? 0 : -1,msg);
                    sCallback = null;
                }
            });
        }

        
    }
}
