using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowserShared.Model
{
    /// <summary>
    /// The signed-in user: the data object of the login reply, read by its fields user_id,
    /// user_name, company_id, company_name, erp_mode, device_id, oauth_string, user_token,
    /// app_token, sip_key, check_ip_rules (an object with a url_list array, or its JSON text),
    /// is_blacklist_whitelist and permission. No reply means a guest.
    /// <para>
    /// The login and logout calls fill and clear it through SetLoginResult and ClearLoginResult;
    /// the reply is kept in LocalStorageModel, and Init at the next start restores it as a local
    /// login.
    /// </para>
    /// </summary>
    public static partial class UserModel
    {
        private static readonly string TAG = "UserModel";
        private static readonly string LoginResultKey = "UserModel_LoginResult";

        private static readonly List<IUserObserver> sUserObserverList = new List<IUserObserver>();
        private static readonly List<IChangeUserObserver> sChangeUserObserverList = new List<IChangeUserObserver>();
        private static JObject sLoginResult;

        public static bool IsLogin => sLoginResult != null;
        public static bool IsGuest => !IsLogin;

        public static string UserId => Get("user_id");
        public static string UserName => Get("user_name");
        public static string CompanyId => Get("company_id");
        public static string CompanyName => Get("company_name");
        public static string ErpMode => Get("erp_mode");
        public static string DeviceId => Get("device_id");
        public static string OAuthString => Get("oauth_string");
        public static string BrowserUserToken => Get("user_token");
        public static string AppToken => Get("app_token");
        public static string SipKey => Get("sip_key");

        /// <summary>The JSON text of the check_ip_rules object.</summary>
        public static string CheckIpRules
        {
            get
            {
                var rules = sLoginResult?["check_ip_rules"];
                if (rules == null || rules.Type == JTokenType.Null)
                {
                    return null;
                }
                return rules.Type == JTokenType.String ? (string)rules : rules.ToString(Formatting.None);
            }
        }

        /// <summary>2 is the white-list mode.</summary>
        public static int IsBlacklistWhitelist => sLoginResult?.Value<int?>("is_blacklist_whitelist") ?? 0;

        /// <summary>The user's rights (such as ACCT_MANAGE), as the reply gives them.</summary>
        public static JToken Permission => sLoginResult?["permission"];

        /// <summary>The ids of the user signed in last, kept after a logout.</summary>
        public static string LastUserId { get; private set; }
        public static string LastCompanyId { get; private set; }

        /// <summary>The push settings of the user's company (register_config, push_message_info_list).</summary>
        public static JObject MobilePushConfig { get; private set; }

        private static string Get(string name)
        {
            return sLoginResult?.Value<string>(name);
        }

        /// <summary>Restores the login kept by the last run and tells the observers, as a local login.</summary>
        public static void Init()
        {
            JObject result = null;
            try
            {
                var saved = LocalStorageModel.GetLocalStorage(LoginResultKey, true);
                if (!string.IsNullOrEmpty(saved))
                {
                    result = JObject.Parse(saved);
                }
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Init", e);
            }
            if (result == null)
            {
                return;
            }
            Fill(result);
            NotifyLogin(result, true);
        }

        /// <summary>Takes the data object of a login reply as the signed-in user and keeps it for the next start.</summary>
        internal static void SetLoginResult(JObject result)
        {
            Fill(result);
            LocalStorageModel.SetLocalStorage(LoginResultKey, result.ToString(Formatting.None), true);
        }

        /// <summary>Forgets the signed-in user and the kept login; LastUserId and LastCompanyId stay.</summary>
        internal static void ClearLoginResult()
        {
            sLoginResult = null;
            LocalStorageModel.SetLocalStorage(LoginResultKey, null, true);
        }

        private static void Fill(JObject result)
        {
            sLoginResult = result;
            LastUserId = UserId;
            LastCompanyId = CompanyId;
        }

        /// <summary>Tells each user observer OnLogin.</summary>
        internal static void NotifyLogin(JObject result, bool isLocalLogin)
        {
            foreach (var observer in GetUserObservers())
            {
                observer.OnLogin(result, isLocalLogin);
            }
        }

        private static List<IUserObserver> GetUserObservers()
        {
            lock (sUserObserverList)
            {
                return new List<IUserObserver>(sUserObserverList);
            }
        }

        public static void AddUserObserver(IUserObserver observer)
        {
            lock (sUserObserverList)
            {
                if (!sUserObserverList.Contains(observer))
                {
                    sUserObserverList.Add(observer);
                }
            }
        }

        public static void RemoveUserObserver(IUserObserver observer)
        {
            lock (sUserObserverList)
            {
                sUserObserverList.Remove(observer);
            }
        }

        public static void AddChangeUserObserver(IChangeUserObserver observer)
        {
            lock (sChangeUserObserverList)
            {
                if (!sChangeUserObserverList.Contains(observer))
                {
                    sChangeUserObserverList.Add(observer);
                }
            }
        }

        public static void RemoveChangeUserObserver(IChangeUserObserver observer)
        {
            lock (sChangeUserObserverList)
            {
                sChangeUserObserverList.Remove(observer);
            }
        }

        private static List<IChangeUserObserver> GetChangeUserObservers()
        {
            lock (sChangeUserObserverList)
            {
                return new List<IChangeUserObserver>(sChangeUserObserverList);
            }
        }

        /// <summary>Tells each change-user observer to show the switch to that user of that company.</summary>
        public static void OnShowSwitch(string userId, string companyId, string companyName, string token)
        {
            foreach (var observer in GetChangeUserObservers())
            {
                observer.OnShowSwitch(userId, companyId, companyName, token);
            }
        }

        /// <summary>Tells each change-user observer that the account switch is over.</summary>
        public static void OnCloseSwitch()
        {
            foreach (var observer in GetChangeUserObservers())
            {
                observer.OnCloseSwitch();
            }
        }
    }
}
