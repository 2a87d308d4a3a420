using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;
using SuperBrowserShared.Model.NetChannel;
using SuperBrowserShared.Modules;
using SuperBrowserShared.Network;

namespace SuperBrowserShared.Browser
{
    /// <summary>
    /// One store's browser session: its launch settings, its models (proxy line, profile, black
    /// and white list, browsing history) and the answers to its browser's messages of module
    /// "BrowserModule": GetBrowserInitData, AddWhiteList, OnPageStarted and RecordSecurityLog.
    /// </summary>
    [Serializable]
    public class BrowserDataProvider : BaseSerializable, IBrowserDataProvider
    {
        private static readonly string TAG = "BrowserDataProvider";
        private readonly string browserID;
        private readonly int runType;
        private readonly string browserToken;
        private StarBrowseInfo starInfo;
        private string storeLaunchUrl;
        private JObject initData;
        private int ipType;
        private readonly BrowserProxyConfigModel proxyConfigModel;
        private readonly BrowserProfileModel profileModel;
        private readonly BrowserBlackWhiteModel blackWhiteModel;
        private readonly BrowserMonitorModel monitorModel;

        public BrowserDataProvider(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BrowserDataProvider(string browserID, int runType, StarBrowseInfo starInfo)
        {
            this.browserID = browserID;
            this.runType = runType;
            this.starInfo = starInfo ?? new StarBrowseInfo();
            browserToken = Guid.NewGuid().ToString("N");
            proxyConfigModel = new BrowserProxyConfigModel(browserID);
            profileModel = new BrowserProfileModel(browserID);
            // The core's end of the process channel is named by the browser id.
            blackWhiteModel = new BrowserBlackWhiteModel(browserID, browserID);
            monitorModel = new BrowserMonitorModel(browserID);
        }

        public string BrowserID => browserID;

        public string BrowserToken => browserToken;

        public bool isVideoAuthType => starInfo.isVideoAuthType;

        public string LauncherPageUrl => starInfo.launchUrl ?? storeLaunchUrl;

        public int IsDebug => SystemInfoModule.GetReleasePhaseStr() == "dev" ? 1 : 0;

        public void UpdataData(string browserId, JObject starInfoData)
        {
            starInfo = new StarBrowseInfo(starInfoData);
        }

        /// <summary>
        /// The store comes from the server (store/detail); its "proxy" is the line and its
        /// "launch_url" the first page, unless the open request gave them. The line, the black and white list and the profile are made ready side
        /// by side; a failed line or list fails the launch, a profile that cannot be had does not.
        /// </summary>
        public bool OnStartBrowser(IBrowserProgressHander hander, out int state)
        {
            state = BrowserTaskInfo.State.fail;
            JObject store = null;
            try
            {
                store = (JsonConvert.DeserializeObject(SSOSServerAPI.GetStoreDetial(UserModel.CompanyId, UserModel.UserId, browserID, browserToken)) as JObject)?.Value<JObject>("data");
            }
            catch (Exception e)
            {
                LogHelper.Warn(TAG, "OnStartBrowser", e, browserID);
            }
            if (store == null)
            {
                return false;
            }
            string proxyInfoStr = starInfo.jsonProxyInfo ?? store["proxy"]?.ToString(Formatting.None);
            ipType = (store["proxy"] as JObject)?.Value<int?>("ProxyType") ?? 0;
            storeLaunchUrl = store.Value<string>("launch_url");

            var taskInfo = new BrowserTaskInfo();
            var launchData = new JObject();
            // The line of an earlier launch of this session is dropped first.
            proxyConfigModel.ShutDownProxy();
            var tasks = new List<Task>
            {
                blackWhiteModel.InitBlackWhiteList(launchData, taskInfo),
                TaskHelpers.Run(() => profileModel.GetProfile(out _)),
            };
            Task proxyTask = proxyConfigModel.InitProxyInfo(store.ToString(Formatting.None), proxyInfoStr, taskInfo, starInfo.isIntermediary, starInfo.isVideoAuthType);
            if (proxyTask != null)
            {
                tasks.Add(proxyTask);
            }
            Task.WaitAll(tasks.ToArray());
            if (taskInfo.state == BrowserTaskInfo.State.fail)
            {
                NetChannelManager.Stop(browserID);
                return false;
            }

            JObject proxyConfig = proxyConfigModel.ProxyConfig;
            launchData["browser_id"] = browserID;
            launchData["run_type"] = runType;
            launchData["launch_url"] = LauncherPageUrl;
            launchData["only_compare_host"] = starInfo.onlyCompareHost;
            launchData["proxy"] = proxyConfig;
            launchData["exception_list"] = BrowserBlackWhiteModel.PublickExceptionList(this);
            launchData["token"] = hander.GetToken();
            launchData["user_data_path"] = hander.UserDataPath;
            launchData["machine"] = hander.CurMachine;
            launchData["download_path"] = hander.GetForceDownloadPath(store.Value<string>("store_name"), browserID);
            launchData["error_log_path"] = hander.GetBrowserErrorLogPath(browserID);
            initData = launchData;

            proxyConfigModel.OnBrowserStart();
            blackWhiteModel.OnBrowserStart();
            monitorModel.OnBrowserStart(proxyConfig?.Value<string>("host"));
            state = 0;
            return true;
        }

        /// <summary>
        /// The shutdown is logged with the line's addresses, then the line stops (its settings are
        /// dropped at the next launch). The profile is uploaded when it was had from the server,
        /// so a profile that could not be fetched never replaces the server's; exit state 6 drops
        /// the session (it is replaced, or its user data cleared), so nothing is uploaded.
        /// </summary>
        public void OnBrowserDispose(int exitedState)
        {
            proxyConfigModel.OnBrowserDispose();
            NetChannelManager.Stop(browserID);
            blackWhiteModel.OnBrowserDispose();
            monitorModel.OnBrowserDispose();
            if (exitedState != 6 && profileModel.IsGetProfile)
            {
                profileModel.ProfilePut(exitedState, null);
            }
        }

        public void OnUploadData()
        {
            if (profileModel.IsGetProfile)
            {
                profileModel.ProfilePut(0, null);
            }
        }

        public int GetIpType()
        {
            return ipType;
        }

        public void OnRestoreInstanceState()
        {
            blackWhiteModel.OnRestoreInstanceState();
        }

        public bool OnWebIPCMessage(JObject msgInfo, Action<int, JToken> callBack)
        {
            if (msgInfo?.Value<string>("module") != "BrowserModule")
            {
                return false;
            }
            var args = msgInfo["args"] as JArray;
            JToken arg = args != null && args.Count > 0 ? args[0] : null;
            switch (msgInfo.Value<string>("action"))
            {
                case "GetBrowserInitData":
                    callBack(0, initData);
                    return true;
                case "AddWhiteList":
                    callBack(0, blackWhiteModel.AddWhiteList(msgInfo));
                    return true;
                case "OnPageStarted":
                    monitorModel.OnPageStarted(arg?.ToString());
                    callBack(0, null);
                    return true;
                case "RecordSecurityLog":
                    ConductStatisticalModel.RecordSecurityLog(arg as JObject);
                    callBack(0, null);
                    return true;
                default:
                    return false;
            }
        }
    }
}
