using System;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.IPC;

namespace SuperBrowserShared.Browser
{
    /// <summary>
    /// One launched browser. The browser core is an app of its own, started, brought to the front
    /// and stopped through the app's window helper; it counts as opened once it connects to the
    /// plugin channel under its browser id (WsAuthoModule ClientConnected), where it then asks its
    /// data provider for its launch data. Saved with the session state; the provider, observer and
    /// handler are wired again by OnRestoreInstanceState.
    /// </summary>
    [Serializable]
    public class BrowserProgress : IPluginWSStateObserver
    {
        /// <summary>The open state when the window helper could not start the browser core.</summary>
        public const int CoreNotStarted = -1;

        /// <summary>The open state BrowserManagerModel reports when opening threw.</summary>
        public const int OpenException = -2;

        private readonly string browserID;
        private bool isBrowserStart;
        [NonSerialized] private IBrowserDataProvider dataProvider;
        [NonSerialized] private IBrowserObserver browserObserver;
        [NonSerialized] private BrowserProgressHander progressHander;

        public BrowserProgress(IBrowserDataProvider dataProvider, IBrowserObserver browserObserver, BrowserProgressHander progressHander)
        {
            browserID = dataProvider.BrowserID;
            this.dataProvider = dataProvider;
            this.browserObserver = browserObserver;
            this.progressHander = progressHander;
        }

        public string BrowserID => browserID;

        /// <summary>The core is started by an intent and reports no remote debugging port, so this stays 0.</summary>
        public int DebuggPort => 0;

        /// <summary>True from a successful StarBrowser until OnClose.</summary>
        public bool IsBrowserStart => isBrowserStart;

        public void OnRestoreInstanceState(IBrowserDataProvider dataProvider, IBrowserObserver browserObserver, BrowserProgressHander progressHander)
        {
            this.dataProvider = dataProvider;
            this.browserObserver = browserObserver;
            this.progressHander = progressHander;
            progressHander.OnInitialize(dataProvider);
            progressHander.OnRestoreInstanceState();
        }

        public IBrowserDataProvider GetDataProvider()
        {
            return dataProvider;
        }

        public void SetActivated()
        {
            CommonNativeIMP.WndowHelper?.ActivatedBrowser();
        }

        public void OnRunningBrowser(int progress)
        {
            browserObserver?.OnRunningBrowser(browserID, 0, progress);
        }

        /// <summary>
        /// Prepares the session (proxy, black and white list, profile), then starts the core; on a
        /// failure the observer hears OnOpenFailureBrowser and false is returned.
        /// </summary>
        public bool StarBrowser()
        {
            progressHander.OnInitialize(dataProvider);
            if (!dataProvider.OnStartBrowser(progressHander, out int state))
            {
                browserObserver.OnOpenFailureBrowser(browserID, state, null);
                return false;
            }
            PluginWSChannel.AddStateObserver(this);
            progressHander.OnStartBrowser();
            if (!CommonNativeIMP.WndowHelper.StartBrowser())
            {
                PluginWSChannel.RemoveStateObserver(this);
                progressHander.OnBrowserDispose();
                // 6: the session is dropped, as the core never ran.
                dataProvider.OnBrowserDispose(6);
                browserObserver.OnOpenFailureBrowser(browserID, CoreNotStarted, null);
                return false;
            }
            isBrowserStart = true;
            return true;
        }

        public void OnClientConnected(string browserID, string tag)
        {
            if (browserID != this.browserID)
            {
                return;
            }
            PluginWSChannel.RemoveStateObserver(this);
            progressHander?.OnStartSuccess();
            browserObserver?.OnOpenSucceedBrowser(browserID);
        }

        public void OnPluginInitialized(string browserID, string tag)
        {
        }

        /// <summary>Stops the core and the session's parts if it ran, then tells the observer.</summary>
        public void OnClose(int exitedState)
        {
            PluginWSChannel.RemoveStateObserver(this);
            if (isBrowserStart)
            {
                isBrowserStart = false;
                CommonNativeIMP.WndowHelper?.StopBrowser();
                progressHander?.OnBrowserDispose();
                dataProvider?.OnBrowserDispose(exitedState);
            }
            browserObserver?.OnCloseBrowser(browserID, exitedState);
        }

        public void OnUploadData()
        {
            dataProvider?.OnUploadData();
        }

        public int GetIpType()
        {
            return dataProvider?.GetIpType() ?? 0;
        }
    }
}
