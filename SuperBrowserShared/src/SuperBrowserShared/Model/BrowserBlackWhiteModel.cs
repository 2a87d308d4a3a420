/*
 * Builds the black/white URL list settings for one browser instance and spreads new white-list
 * hosts to every live instance. InitBlackWhiteList runs on a background task. It fetches the black
 * list, and the white list only in mode 2, from a server and lower-cases them. It then adds
 * exception URLs, writes a stop page into the browser's user-data folder, and puts the result into
 * the browser's init JSON; if any step fails, it marks the task as failed. AddWhiteList registers
 * a URL's host with a server. On success it notifies every instance in a static observer list, and
 * each instance forwards the host to its browser process over IPC. Instances join that list
 * through OnBrowserStart or OnRestoreInstanceState and leave it through OnBrowserDispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.IPC;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class BrowserBlackWhiteModel: BaseSerializable, IBlackWhiteObserver
    {
        private readonly String browserID;
        private readonly string browserCPDataTag;
        private readonly String TAG = "BlackWhiteModel";

        public BrowserBlackWhiteModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public BrowserBlackWhiteModel(String browserID, string browserCPDataTag)
        {
            this.browserID = browserID;
            this.browserCPDataTag = browserCPDataTag;
        }

        /// <summary>
        /// The returned task changes one of two things: on success it writes "black_white_list"
        /// into initJsonData, and on failure it sets taskInfo.state to fail and leaves initJsonData
        /// unchanged.
        /// </summary>
        public System.Threading.Tasks.Task InitBlackWhiteList(JObject initJsonData, BrowserTaskInfo taskInfo) {
            return TaskHelpers.Run(() =>
            {
                JObject blackWhiteList = null;
                if (!GetBlackWhiteListData(ref blackWhiteList))
                {
                    taskInfo.state = BrowserTaskInfo.State.fail;
                    return;
                }

                initJsonData["black_white_list"] = blackWhiteList;
            });
        }

        private bool GetBlackWhiteListData(ref JObject blackWhiteList)
        {
            try
            {
                if (this.GetBlackWhiteList(out JArray blackList, out JArray whiteList, out JArray exceptionList, out int isBlacklistWhitelist))
                {
                    // Each browser gets its own copy of the stop page. It is copied from the
                    // bundled assets only when missing, so an existing file is kept as it is.
                    string path = Path.Combine(FilePathConfig.BaseUserDataPath, browserID, "black_whiteList_stop_page_v1.html");
                    if (!File.Exists(path))
                    {
                        FileHelpers.SaveStreamToFile(SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetAssets("stop.html"), path, FileMode.Create);
                    }

                    // The stop page URL goes both into the exception list and into "tips", so the
                    // page shown for a blocked URL is not blocked itself.
                    string file = "file://" + path;
                    exceptionList.Add(file);
                    blackWhiteList = new JObject() {
                        { "black_list", blackList },
                        { "white_list", whiteList },
                        { "exception_list", exceptionList },
                        { "type", isBlacklistWhitelist },
                        { "tips", file }
                    };
                    return true;
                }
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "InitBlackWhiteList", e, browserID);
            }
            // False covers both a failed list fetch and any exception, including a failure while
            // writing the stop page.
            return false;
        }

        private bool GetBlackWhiteList(out JArray blackList, out JArray whiteList, out JArray exceptionList, out int isBlacklistWhitelist)
        {
            blackList = null;
            whiteList = null;
            exceptionList = null;
            // The mode is read before the fetch; 2 is the only value that makes the method fetch a
            // white list.
            isBlacklistWhitelist = UserModel.IsBlacklistWhitelist;

            try
            {
                //获取黑白名单数据
                JObject response = JsonConvert.DeserializeObject(SuperBrowserShared.Network.SSOSServerAPI.GetBlackListAndWhiteList("1", "0")) as JObject;
                // Only a "ret" of "0" counts as success. A missing or unparsable reply also fails
                // the whole method, because the ?. yields null.
                if (response?.Value<String>("ret") == "0")
                {
                    blackList = response?.Value<JArray>("data");
                    exceptionList = response?.Value<JArray>("except_data");
                }
                else
                {
                    return false;
                }
                // In any other mode the white list stays empty, because it is replaced by a new
                // array below.
                if (UserModel.IsBlacklistWhitelist == 2)
                {
                    response = JsonConvert.DeserializeObject(SuperBrowserShared.Network.SSOSServerAPI.GetBlackListAndWhiteList("2", "0")) as JObject;
                    if (response?.Value<String>("ret") == "0")
                    {
                        whiteList = response?.Value<JArray>("data");
                    }
                    else
                    {
                        return false;
                    }
                }
                // A list absent from a successful reply becomes an empty array, so callers always
                // get three non-null arrays when true is returned.
                if (blackList == null)
                {
                    blackList = new JArray();
                }
                if (whiteList == null)
                {
                    whiteList = new JArray();
                }
                if (exceptionList == null)
                {
                    exceptionList = new JArray();
                }

                for (int i = 0; i < blackList.Count; i++)
                {
                    // Entries are lower-cased in place, and a null entry becomes an empty string.
                    blackList[i] = ((blackList)?.Value<String>(i) ?? "").ToLower();
                }
                for (int i = 0; i < whiteList.Count; i++)
                {
                    whiteList[i] = ((whiteList)?.Value<String>(i) ?? "").ToLower();
                }

                // CheckIpRules must be a JSON object with a "url_list" array. If it isn't, an
                // exception is thrown here and the method returns false.
                foreach (var str in JObject.Parse(UserModel.CheckIpRules).Value<JArray>("url_list"))
                {
                    exceptionList.Add((String)str);
                }

                // Fixed browser-internal pages are appended after the server and IP-rule entries,
                // so they are always exempt.
                exceptionList.Add("chrome://print/");
                exceptionList.Add("chrome://cast/");
                exceptionList.Add("chrome://downloads/");
                exceptionList.Add("chrome://resources/");
                exceptionList.Add("chrome://favicon/");
                exceptionList.Add("chrome-extension://");
                exceptionList.Add("chrome-devtools://");
                exceptionList.Add("chrome://bookmarks/");
                exceptionList.Add("chrome://safety-inspection/");
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "GetBlackWhiteList", e, null);
                return false;
            }
        }

        public JObject AddWhiteList(JObject msgInfo)
        {
            // ret stays -1 when there are no args or when any step throws, for example a URL that
            // isn't absolute; any exception is swallowed.
            JObject result = new JObject()
                {
                    { "ret", -1 }
                };
            try
            {
                var args = msgInfo?.Value<JArray>("args");
                if (args != null && args.Count > 0)
                {
                    Uri url = new Uri(args[0].ToString());

                    // Only the host is used, so the whole host is white-listed whatever the path
                    // is, and a host already known locally returns 0 without a server call.
                    if (SuperBrowserShared.Network.SSOSServerAPI.ContainsWhiteList(url.Host))
                    {
                        result["ret"] = 0;
                        return result;
                    }

                    JObject response = JObject.Parse(SuperBrowserShared.Network.SEMSServerAPI.AddWhiteList(url.Host, url.Host));

                    if (response != null)
                    {
                        var isSusscess = (response?.Value<string>("status") == "success");
                        // ret is 0 for a "status" of "success" and 1 for any other status; the
                        // server's "msg" is passed back either way.
                        result["ret"] = isSusscess ? 0 : 1;
                        result["msg"] = response?["msg"];
                        if (isSusscess)
                        {
                            HandAddWhiteListSucceed(url.Host);
                            // The caller is held for half a second after observers have been
                            // notified.
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// One static list is shared by every instance; all reads and changes lock on the list
        /// itself.
        /// </summary>
        static readonly List<IBlackWhiteObserver> sBlackWhiteObserverList = new List<IBlackWhiteObserver>();
        /// <summary>
        /// Records the host locally first, then notifies every registered instance, including this
        /// one if it is registered.
        /// </summary>
        private void HandAddWhiteListSucceed(String host)
        {
            //加入到白名单表中
            SuperBrowserShared.Network.SSOSServerAPI.AddWhiteList(host);

            lock (sBlackWhiteObserverList)
            {
                foreach (IBlackWhiteObserver blackWhiteObserver in sBlackWhiteObserverList)
                {
                    blackWhiteObserver.OnAddWhiteListSucceed(host);
                }
            }
        }

        /// <summary>
        /// Sends the host as a one-item "list" with the message "AddBlockList" to the browser
        /// process identified by browserCPDataTag.
        /// </summary>
        public void OnAddWhiteListSucceed(string host)
        {
            //同步白名单
            CoreIPCChanne.SendMsg(browserCPDataTag, "AddBlockList", new JObject() {
                    {"list", new JArray(){host } }
                });
        }

        public void OnBrowserStart()
        {
            lock (sBlackWhiteObserverList)
            {
                // The Contains check keeps the instance from being added twice when both start and
                // restore happen, so it is notified only once per host.
                if (!sBlackWhiteObserverList.Contains(this))
                {
                    //添加黑白名单观察者回调
                    sBlackWhiteObserverList.Add(this);
                }
            }
        }

        public void OnBrowserDispose()
        {
            lock (sBlackWhiteObserverList)
            {
                if (sBlackWhiteObserverList.Contains(this))
                {
                    //销毁黑白名单观察者回调
                    sBlackWhiteObserverList.Remove(this);
                }
            }
        }

        public void OnRestoreInstanceState()
        {
            lock (sBlackWhiteObserverList)
            {
                if (!sBlackWhiteObserverList.Contains(this))
                {
                    //添加黑白名单观察者回调
                    sBlackWhiteObserverList.Add(this);
                }
            }
        }

        /// <summary>
        /// Builds a fixed exception list without any server call. It includes the launcher page,
        /// every API URL from ServerApiConfig, and four developer pages that are added only when
        /// IsDebug is exactly 1.
        /// </summary>
        public static JArray PublickExceptionList(IBrowserDataProvider dataProvider)
        {
            var exceptionList = new JArray();
            exceptionList.Add("chrome://print/");
            exceptionList.Add("chrome://history/");

            exceptionList.Add("chrome://cast/");
            exceptionList.Add("chrome://downloads/");
            exceptionList.Add("chrome://resources/");
            exceptionList.Add("chrome://favicon/");
            exceptionList.Add("chrome://bookmarks/");

            exceptionList.Add("devtools://");
            exceptionList.Add("resource://");
            exceptionList.Add("chrome-extension://");
            exceptionList.Add("chrome://browser/content/browser.xhtml");
            exceptionList.Add("resource://gre-resources/hiddenWindow.html");
            exceptionList.Add("chrome://tab-search.top-chrome/");
            
            exceptionList.Add("http://super.browser.stop.b54b2699s971bp4335b9b00s735906bd4c7f");
            exceptionList.Add(dataProvider.LauncherPageUrl);
            exceptionList.Add("https://www.baidu.com");
            exceptionList.Add("http://203.0.113.10:1200");
            exceptionList.Add("https://chrome-devtools-frontend.appspot.com");
            exceptionList.Add("javascript:");
            foreach (var item in ServerApiConfig.GetApiUrls())
            {
                exceptionList.Add(item);
            }

            if (dataProvider.IsDebug == 1)
            {
                exceptionList.Add("chrome://extensions/");
                exceptionList.Add("about:debugging");
                exceptionList.Add("about:devtools");
                exceptionList.Add("chrome-devtools://");
            }
            return exceptionList;
        }
    }
}
