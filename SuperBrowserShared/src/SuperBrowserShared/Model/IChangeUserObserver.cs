/*
 * Shows a switch for a given user, company and token, or closes it.
 */
namespace SuperBrowserShared.Model
{
    public interface IChangeUserObserver
    {
        void OnShowSwitch(string userId, string companyId, string companyName, string token);

        void OnCloseSwitch();
    }
}
