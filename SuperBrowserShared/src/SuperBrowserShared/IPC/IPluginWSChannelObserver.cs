/*
 * Handles a JSON message for one browser id and answers through a callback.
 */
using Newtonsoft.Json.Linq;
using System;

namespace SuperBrowserShared.IPC
{
    public interface IPluginWSChannelObserver
    {
        bool OnWebIPCMessage(JObject msgInfo, Action<int, JToken> callBack);

        string BrowserID { get; }
    }
}
