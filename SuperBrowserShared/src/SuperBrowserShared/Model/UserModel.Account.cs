using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Network;

namespace SuperBrowserShared.Model
{
    /// <summary>Sign-in and sign-out through SSOS, and the push settings of the signed-in company.</summary>
    public static partial class UserModel
    {
        /// <summary>
        /// Signs in with the login page's data (its fields go to SSOS login as they are). The
        /// reply is returned as the server gave it, or null when no reply came; only ret 0 signs
        /// the user in, fetches the company's push settings and tells the observers.
        /// </summary>
        public static JObject Login(JObject data)
        {
            string reply = SSOSServerAPI.CompanyLogin(data, data.Value<string>("erp_mode") ?? ErpMode ?? "0", out string statusCode, out string requestKey);
            JObject packet = reply == null ? null : JObject.Parse(reply);
            if (packet?.Value<int?>("ret") != 0 || !(packet["data"] is JObject result))
            {
                LogHelper.Warn(TAG, "Login", "failed: " + statusCode + " " + reply);
                return packet;
            }
            SSOSServerAPI.OnLogin(result, requestKey);
            SetLoginResult(result);
            SSOSServerAPI.ClearCache(true);
            FetchMobilePushConfig();
            NotifyLogin(result, false);
            return packet;
        }

        /// <summary>
        /// Signs the user out: the observers hear OnPreLogout, SSOS logout is sent, the API caches
        /// and the kept login are dropped, then the observers hear OnLogout.
        /// </summary>
        public static void Logout(string type, string msg, bool isJumpToLoginPage)
        {
            string userId = UserId;
            if (userId == null)
            {
                return;
            }
            foreach (var observer in GetUserObservers())
            {
                observer.OnPreLogout(userId);
            }
            SSOSServerAPI.CompanyLogout(new JObject { ["user_id"] = userId, ["company_id"] = CompanyId }, out string statusCode);
            SSOSServerAPI.Clear();
            ClearLoginResult();
            foreach (var observer in GetUserObservers())
            {
                observer.OnLogout(userId, type, msg, isJumpToLoginPage);
            }
        }

        /// <summary>Fetches the push settings of the last signed-in company, then calls back.</summary>
        public static void UpdataMobilePushConfig(Action callback)
        {
            TaskHelpers.Run(() =>
            {
                FetchMobilePushConfig();
                callback?.Invoke();
            });
        }

        private static void FetchMobilePushConfig()
        {
            string reply = SSOSServerAPI.GetPushMobile(out string statusCode);
            JObject packet = reply == null ? null : JObject.Parse(reply);
            if (packet?.Value<int?>("ret") == 0)
            {
                MobilePushConfig = packet["data"] as JObject;
            }
        }
    }
}
