/*
 * Receives the host whose white list addition succeeded.
 */
namespace SuperBrowserShared.Model
{
    public interface IBlackWhiteObserver
    {
        void OnAddWhiteListSucceed(string host);
    }
}
