/*
 * Holds the settings a browser is launched with: a proxy JSON string, a start URL and three flags.
 * GetJsonData writes them to a JObject under keys equal to the field names, and the JObject
 * constructor reads the same keys back, so the two round-trip.
 */
using System;
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class StarBrowseInfo
    {
        /// <summary>
        /// 代理配置
        /// </summary>
        public string jsonProxyInfo;

        /// <summary>
        /// 启动连接
        /// </summary>
        public string launchUrl;

        /// <summary>
        /// 启动是否只对比域名
        /// </summary>
        public bool onlyCompareHost;
        
        /// <summary>
        /// 是否智脑
        /// </summary>
        public bool isIntermediary;

        /// <summary>
        /// 是否支持视频认证
        /// </summary>
        public bool isVideoAuthType;

        /// <summary>
        /// Every parameter is optional, so new StarBrowseInfo() gives null strings and false flags.
        /// </summary>
        public StarBrowseInfo(string jsonProxyInfo = null, string launchUrl = null, bool onlyCompareHost = false, bool isIntermediary = false, bool isVideoAuthType = false)
        {
            this.jsonProxyInfo = jsonProxyInfo;
            this.launchUrl = launchUrl;
            this.onlyCompareHost = onlyCompareHost;
            this.isIntermediary = isIntermediary;
            this.isVideoAuthType = isVideoAuthType;
        }

        /// <summary>
        /// A null object leaves all fields at their defaults; a missing or null flag key reads as
        /// false, and a missing string key as null.
        /// </summary>
        public StarBrowseInfo(JObject starInfoData)
        {
            if (starInfoData != null)
            {
                jsonProxyInfo = starInfoData.Value<string>("jsonProxyInfo");
                launchUrl = starInfoData.Value<string>("launchUrl");
                onlyCompareHost = starInfoData.Value<bool?>("onlyCompareHost") ?? false;
                isIntermediary = starInfoData.Value<bool?>("isIntermediary") ?? false;
                isVideoAuthType = starInfoData.Value<bool?>("isVideoAuthType") ?? false;
            }
        }

        public JObject GetJsonData()
        {
            return new JObject
            {
                ["jsonProxyInfo"] = jsonProxyInfo,
                ["launchUrl"] = launchUrl,
                ["onlyCompareHost"] = onlyCompareHost, 
                ["isIntermediary"] = isIntermediary,
                ["isVideoAuthType"] = isVideoAuthType
            };
        }
    }
}
