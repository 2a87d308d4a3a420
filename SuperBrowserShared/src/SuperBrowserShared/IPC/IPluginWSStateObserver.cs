/*
 * Told, per browser id and tag, when a client connects and a plugin initializes.
 */
namespace SuperBrowserShared.IPC
{
    public interface IPluginWSStateObserver
    {
        void OnClientConnected(string browserID, string tag);

        void OnPluginInitialized(string browserID, string tag);
    }
}
