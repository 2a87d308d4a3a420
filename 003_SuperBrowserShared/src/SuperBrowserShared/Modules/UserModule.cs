using Newtonsoft.Json.Linq;
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Modules
{
    /// <summary>The login page's calls: sign in with its form data, sign out.</summary>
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
    }
}
