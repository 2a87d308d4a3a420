using System;
using Newtonsoft.Json.Linq;

namespace SuperBrowserCommonShared.Browser
{
    /// <summary>
    /// What one browser session knows of its store and serves to its browser: the launch data, the
    /// per-browser models and the answers to the browser's messages. Implementations are saved
    /// with the session state (BinaryFormatter), so they must be serialisable.
    /// </summary>
    public interface IBrowserDataProvider
    {
        string BrowserID { get; }

        /// <summary>Names this session's browser to the server and to the browser core.</summary>
        string BrowserToken { get; }

        bool isVideoAuthType { get; }

        /// <summary>The page the browser opens first; always let through the black list.</summary>
        string LauncherPageUrl { get; }

        /// <summary>1 in a debug build of the app, where the browser's debugging pages are let through.</summary>
        int IsDebug { get; }

        /// <summary>Takes the launch settings of a new open request (a StarBrowseInfo as JSON).</summary>
        void UpdataData(string browserId, JObject starInfoData);

        /// <summary>
        /// Prepares and starts the session's parts before the browser core starts; false, with the
        /// open state in state, when a preparation task failed.
        /// </summary>
        bool OnStartBrowser(IBrowserProgressHander hander, out int state);

        /// <summary>Stops the session's parts after the browser closed with exitedState.</summary>
        void OnBrowserDispose(int exitedState);

        /// <summary>Uploads the running browser's profile.</summary>
        void OnUploadData();

        /// <summary>The proxy type of the store's line (0 when the session has none).</summary>
        int GetIpType();

        /// <summary>Registers the session's parts again after the state was restored.</summary>
        void OnRestoreInstanceState();

        /// <summary>Answers a message of this session's browser; false when it is not one of its own.</summary>
        bool OnWebIPCMessage(JObject msgInfo, Action<int, JToken> callBack);
    }
}
