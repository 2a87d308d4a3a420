/*
 * Starts and stops the network channel that carries one browser's traffic, and turns it into the
 * proxy settings JSON kept in ProxyConfig. InitProxyInfo runs StoreStartUp on a background task
 * under proxyLock. StoreStartUp parses the proxy description and starts a primary channel through
 * NetChannelManager, falling back to a backup channel when the first start asks for a retry, then
 * records the startup URLs. ShutDownProxy takes the same lock, stops the channel and clears that
 * state so setup can run again. OnBrowserStart and OnBrowserDispose report the recorded endpoints
 * to the server in the background.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model.NetChannel;
using System.Runtime.Serialization;
using SuperBrowserShared.Model.NetChannel.Channel;
using SuperBrowserShared.Network;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class BrowserProxyConfigModel : BaseSerializable
    {
        private readonly string browserID;
        public JObject ProxyConfig { get; private set; }
        private readonly string TAG = "ProxyConfigModel";
        private Uri startUpUrl = null;
        private Uri startUpProxyUrl = null;
        /// <summary>
        /// Set before the setup task starts, so a second InitProxyInfo call during setup returns
        /// without starting another.
        /// </summary>
        private bool isInitProxyInfo = false;
        private readonly object proxyLock = new object();

        public BrowserProxyConfigModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BrowserProxyConfigModel(string browserID)
        {
            this.browserID = browserID;
        }

        public Task InitProxyInfo(string storeInfoStr, string proxyInfoStr, BrowserTaskInfo taskInfo, bool isIntermediary, bool isVideoAuthType)
        {
            // Returns null instead of a task when there is nothing to set up or setup is running
            // or done; callers must allow for a null Task.
            if (string.IsNullOrEmpty(proxyInfoStr))
            {
                return null;
            }

            if (isInitProxyInfo || ProxyConfig != null)
            {
                return null;
            }

            isInitProxyInfo = true;

            return TaskHelpers.Run(() =>
                                   {
                                       lock (proxyLock)
                                       {
                                           try
                                           {
                                               // Checked again under the lock so setup does not run
                                               // twice when ProxyConfig was filled before this task
                                               // got the lock.
                                               if (ProxyConfig == null)
                                               {
                                                    ProxyConfig = StoreStartUp(storeInfoStr, proxyInfoStr, isIntermediary, isVideoAuthType, out Uri upUrl, out Uri upProxyUrl);
                                                    startUpUrl = upUrl;
                                                    startUpProxyUrl = upProxyUrl;
                                               }
                                           }
                                           catch (Exception e)
                                           {
                                               LogHelper.Exception(TAG, "InitProxyInfo", e, browserID);
                                           }

                                           // Cleared whether setup succeeded or threw, so a later
                                           // call can try again while ProxyConfig is null.
                                           isInitProxyInfo = false;
                                            // A failed setup marks the task as failed.
                                            if (ProxyConfig == null && taskInfo != null)
                                            {
                                                taskInfo.state = BrowserTaskInfo.State.fail;
                                            }
                                       }
                                   });
        }

        /// <summary>
        /// Null before setup finishes and after ShutDownProxy.
        /// </summary>
        public Uri StartUpProxyUrl()
        {
            return startUpProxyUrl;
        }

        private bool IsSsl(string storeInfoStr, string isSslProxy)
        {
            try
            {
                // A store JSON that parses decides the result on its own: an "is_ssl" of 1 gives
                // true, and any other or missing value gives false, even when the second argument
                // is "1". Only an empty or unparseable store string falls back to the second
                // argument.
                if (!string.IsNullOrEmpty(storeInfoStr))
                {
                    var storeSetting = JObject.Parse(storeInfoStr);

                    if(storeSetting != null)
                    {
                        return storeSetting.Value<int?>("is_ssl") == 1;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            try
            {
                if (isSslProxy == "1")
                {
                    return true;
                }
            }
            catch (Exception e){
                // ignored
            }

            return false;
        }

        private JObject StoreStartUp(string storeInfoStr, string proxyInfoStr, bool isIntermediary, bool isVideoAuthType, 
                                     out Uri startUpUrl, out Uri startUpProxyUrl)
        {
            startUpProxyUrl = null;
            startUpUrl = null;

            ProxyInfo proxyObj;
            try
            {
                proxyObj = JsonConvert.DeserializeObject<ProxyInfo>(proxyInfoStr);
            }
            catch (Exception e)
            {
                LogHelper.Warn(TAG, "StoreStartUp", e);
                return null;
            }

            // Proxy type 5 yields an empty, non-null config without creating or starting a
            // channel.
            if (proxyObj.ProxyType == 5)
            {
                return new JObject();
            }

            // The backup channel is built before the primary start but is started only when that
            // start fails with Retry set. Each failed start is stopped before the next step.
            NetChannelFactory.CleanBGService();
            NetChannelBase channel = NetChannelFactory.Create(proxyObj, browserID, isIntermediary, isVideoAuthType, IsSsl(storeInfoStr, proxyObj.IsSshProxy));
            INetChannel backUpChannel = NetChannelFactory.CreateBackUpChannel(proxyObj, browserID);

            var netModel = NetChannelManager.Start(channel, browserID);
            if (netModel.IsError)
            {
                NetChannelManager.Stop(browserID);
                if (netModel.Retry)
                {
                    netModel = NetChannelManager.Start(backUpChannel, browserID);
                    if (netModel.IsError)
                    {
                        NetChannelManager.Stop(browserID);
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }

            // When the manager has no separate proxy URL, the startup URI serves as both.
            startUpProxyUrl = NetChannelManager.GetStartUpProxyUrl(browserID);
            startUpUrl = NetChannelManager.GetStartUpUri(browserID);
            if (startUpProxyUrl == null)
            {
                startUpProxyUrl = startUpUrl;
            }

            // A VPN-service channel also gives an empty config, with no proxy fields.
            if (!netModel.IsError && netModel.IsVpnService)
            {
                return new JObject();
            }

            JObject retJson = new JObject 
            {
                ["line_host"] = startUpProxyUrl.Host,
                ["line_port"] = startUpProxyUrl.Port,
                ["scheme"] = netModel.Scheme.Replace("://", ""),
                ["host"] = netModel.Ip,
                ["port"] = netModel.Port,
                ["user_name"] = netModel.Username,
                ["password"] = netModel.Password
            };
            if (netModel.Extended != null)
            {
                // Extended entries are added last and overwrite any key above with the same name.
                foreach (var item in netModel.Extended)
                {
                    retJson[item.Key] = item.Value;
                }
            }

            var scheme = retJson.Value<string>("scheme");
            var host = retJson.Value<string>("host");
            var port = retJson.Value<int?>("port");

            // The config is returned only when scheme and host are non-empty and port reads as an
            // integer; otherwise null.
            if (!(string.IsNullOrEmpty(scheme) || string.IsNullOrEmpty(host) || retJson == null || port == null))
            {
                return retJson;
            }

            return null;
        }

        /// <summary>
        /// 停止浏览器代理
        /// </summary>
        /// <returns></returns>
        public bool ShutDownProxy()
        {
            // Holding proxyLock means a stop never interleaves with a setup running under the same
            // lock. Clearing ProxyConfig lets InitProxyInfo run again, and the method returns true
            // on every path.
            lock (proxyLock)
            {
                NetChannelManager.Stop(browserID);
                startUpUrl = null;
                startUpProxyUrl = null;
                ProxyConfig = null;
            }
            return true;
        }

        public void OnBrowserStart()
        {
            TaskHelpers.Run(() =>
            {
                // Before setup or after shutdown the URL is null, so null host and port strings
                // are sent.
                SSOSServerAPI.StoreStartUpLog(browserID, startUpUrl?.Host.ToString(), startUpUrl?.Port.ToString());
            });
        }

        public void OnBrowserDispose()
        {
            TaskHelpers.Run(() =>
            {
                SSOSServerAPI.StoreShutdownLog(browserID, startUpUrl?.Host.ToString(), startUpUrl?.Port.ToString(), 
                                               startUpProxyUrl?.Host.ToString(), startUpProxyUrl?.Port.ToString());
            });
        }
    }
}
