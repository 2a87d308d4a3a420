/*
 * Receives login results with a local flag, a notice before logout, and logout details.
 */
namespace SuperBrowserShared.Model
{
    public interface IUserObserver
    {
        void OnLogin(Newtonsoft.Json.Linq.JObject result, bool isLocalLogin);

        void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage);

        void OnPreLogout(string userId);
    }
}
