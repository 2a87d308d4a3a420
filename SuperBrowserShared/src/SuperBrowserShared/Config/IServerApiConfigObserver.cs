/*
 * Notified when a net line is selected or its info changes.
 */
namespace SuperBrowserShared.Config
{
    public interface IServerApiConfigObserver
    {
        void OnSelectNetLine();

        void OnNetLineInfoChange();
    }
}
