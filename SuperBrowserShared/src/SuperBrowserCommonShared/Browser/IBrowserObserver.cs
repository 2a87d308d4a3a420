/*
 * Declares two callback contracts for a browser instance keyed by a string id. One hears that the
 * environment is ready, that opening succeeded or failed, running progress and closing. The other
 * supplies paths, machine and token data, and is told of init, start, success, disposal and state
 * restore.
 */
namespace SuperBrowserCommonShared.Browser
{
    public interface IBrowserObserver
    {
        void OnBrowserEnvironmentFinish(string browserId, string arguments, int debuggingPort);
        void OnOpenSucceedBrowser(string browserId);
        void OnOpenFailureBrowser(string browserId, int state, string msg);
        void OnRunningBrowser(string browserId, int mode, int progress);
        void OnCloseBrowser(string browserId, int state);
    }
    public interface IBrowserProgressHander
    {
        string UserDataPath { get; }

        string AppDataDir { get; }

        string CurMachine { get; }

        void OnInitialize(IBrowserDataProvider dataProvider);

        void OnBrowserDispose();

        void OnStartBrowser();

        void OnStartSuccess();

        string GetForceDownloadPath(string browserTitle, string browserID);

        string GetBrowserErrorLogPath(string browserID);

        Newtonsoft.Json.Linq.JToken GetToken();

        void OnRestoreInstanceState();
    }

}
