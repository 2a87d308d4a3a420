/*
 * Connects one browser instance to shared app state. OnInitialize derives a per-browser user data
 * folder and a Base64 machine string, and keeps the data provider that BrowserID, GetToken and
 * OnWebIPCMessage read, so it must run before them. Starting or restoring the browser registers
 * this object with PluginWSChannel. Disposal unregisters it and clears that browser's client.
 */
using System;
using System.IO;
using System.Text;
using SuperBrowserCommonShared.Browser;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Config;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Security;

namespace SuperBrowserShared.Browser
{
    public class BrowserProgressHander : IBrowserProgressHander, IPluginWSChannelObserver
    {
        public string UserDataPath { get; set; }
        public string CurMachine { get; set; }
        public string BrowserID => dataProvider.BrowserID;
        public string AppDataDir => FilePathConfig.AppDataDir;

        private IBrowserDataProvider dataProvider;

        public void OnInitialize(IBrowserDataProvider dataProvider)
        {
            UserDataPath = Path.Combine(FilePathConfig.BaseUserDataPath, dataProvider.BrowserID);
            // Base64 over the UTF-8 bytes turns the machine code into plain ASCII text, whatever
            // characters it contains.
            CurMachine = Convert.ToBase64String(Encoding.UTF8.GetBytes(SysInfoHelper.GetBrowserMachineCode()));
            this.dataProvider = dataProvider;
        }

        public string GetBrowserErrorLogPath(string browserID)
        {
            return FilePathConfig.GetBrowserErrorLogPath(browserID);
        }
        public string GetForceDownloadPath(string browserTitle, string browserID)
        {
            return FilePathConfig.GetForceBrowserPath(browserTitle, browserID);
        }

        public Newtonsoft.Json.Linq.JToken GetToken()
        {
            // Combines user-level tokens from the shared UserModel with the provider's per-browser
            // token into one JSON object.
            return new Newtonsoft.Json.Linq.JObject() {
                { "app_token", UserModel.AppToken },
                { "user_token", UserModel.BrowserUserToken },
                { "user_id", UserModel.UserId} ,
                { "browser_token", dataProvider.BrowserToken }
            };
        }

        public void OnBrowserDispose()
        {
            PluginWSChannel.RemoveObserver(this);
            PluginWSChannel.ClearClient(this.BrowserID);
        }

        public void OnStartBrowser()
        {
            PluginWSChannel.AddObserver(this);
        }
        public void OnStartSuccess()
        {

        }

        public bool OnWebIPCMessage(Newtonsoft.Json.Linq.JObject msgInfo, Action<int, Newtonsoft.Json.Linq.JToken> callBack)
        {
            return dataProvider.OnWebIPCMessage(msgInfo, callBack);
        }

        /// <summary>
        /// Registers the observer the same way OnStartBrowser does, so a restored instance is back
        /// on the channel without a fresh start.
        /// </summary>
        public void OnRestoreInstanceState()
        {
            PluginWSChannel.AddObserver(this);
        }
    }
}
