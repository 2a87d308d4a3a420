using Newtonsoft.Json.Linq;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>UserModel and the store its saved login lives in.</summary>
    [Collection ("App")]
    public class UserModelTests
    {
        public UserModelTests (AppParts app) { }

        class Observer : IUserObserver
        {
            public JObject Result;
            public bool? IsLocalLogin;
            public void OnLogin (JObject result, bool isLocalLogin) { Result = result; IsLocalLogin = isLocalLogin; }
            public void OnLogout (string userId, string type, string msg, bool isJumpToLoginPage) { }
            public void OnPreLogout (string userId) { }
        }

        [Fact]
        public void ALoginKeptByTheLastRunIsRestoredAtStartAsALocalLogin ()
        {
            var observer = new Observer ();
            UserModel.AddUserObserver (observer);
            LocalStorageModel.SetLocalStorage ("UserModel_LoginResult",
                "{\"user_id\":\"7\",\"company_id\":\"3\",\"user_token\":\"t\",\"is_blacklist_whitelist\":2,\"check_ip_rules\":{\"url_list\":[\"a.example\"]}}");

            UserModel.Init ();
            UserModel.RemoveUserObserver (observer);

            Assert.True (observer.IsLocalLogin);
            Assert.Equal ("7", observer.Result.Value<string> ("user_id"));
            Assert.False (UserModel.IsGuest);
            Assert.Equal ("3", UserModel.CompanyId);
            Assert.Equal ("t", UserModel.BrowserUserToken);
            Assert.Equal (2, UserModel.IsBlacklistWhitelist);
            Assert.Equal ("a.example", (string) JObject.Parse (UserModel.CheckIpRules) ["url_list"] [0]);
        }

        [Fact]
        public void TheSettingAndDataStoresKeepApartAndANullValueDeletes ()
        {
            LocalStorageModel.SetLocalStorage ("UserModelTests_key", "setting", true);
            LocalStorageModel.SetLocalStorage ("UserModelTests_key", "data", false);
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("UserModelTests_key"));
            Assert.Equal ("data", LocalStorageModel.GetLocalStorage ("UserModelTests_key", false));

            LocalStorageModel.SetLocalStorage ("UserModelTests_key", null, false);
            Assert.Null (LocalStorageModel.GetLocalStorage ("UserModelTests_key", false));
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("UserModelTests_key", true));
        }
    }
}
