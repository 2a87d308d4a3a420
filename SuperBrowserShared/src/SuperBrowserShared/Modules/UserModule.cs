using Newtonsoft.Json.Linq;
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Modules
{
    /// <summary>The admin pages' calls: sign in with the login form's data, sign out, show and close the account switch.</summary>
    public class UserModule : BaseNativeModule
    {
        public override string Name => "UserModule";

        /// <summary>Answers the server's login reply; a call that got no reply is rejected.</summary>
        [NativeMethod]
        public void Login(JObject data, IPromise promise)
        {
            JObject reply = UserModel.Login(data);
            if (reply == null)
            {
                promise.Reject("-1", "no reply from the server");
                return;
            }
            promise.Resolve(reply);
        }

        [NativeMethod]
        public void Logout(string msg, IPromise promise)
        {
            UserModel.Logout("logout", msg, true);
            promise.Resolve(true);
        }

        /// <summary>Shows the switch to the data's user_id of company_id (company_name, token).</summary>
        [NativeMethod]
        public void ShowSwitch(JObject data, IPromise promise)
        {
            UserModel.OnShowSwitch(data.Value<string>("user_id"), data.Value<string>("company_id"), data.Value<string>("company_name"), data.Value<string>("token"));
            promise.Resolve(true);
        }

        [NativeMethod]
        public void CloseSwitch(IPromise promise)
        {
            UserModel.OnCloseSwitch();
            promise.Resolve(true);
        }
    }
}
