/*
 * Holds the settings handed to the V2Ray point, with helpers to build, persist and restore them.
 * initConfig starts from defaultConfig, fills in the JSON body and remote endpoint, and writes
 * them through saveConfig to v2ray.conf in the app data directory; loadConfig reads that file back
 * onto fresh defaults. Only the JSON body, domain name, remote address, port and browserId are
 * persisted. So enableLocalDNS, forwardIpv6, proxyOnly, routingMode and the two lists always come
 * back with their default values. Read and write failures are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SuperBrowserCommonShared.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;

namespace SuperBrowser.VPNService
{
    public class V2RayConfig
    {
        /// <summary>
        /// The V2Ray JSON configuration as text; saveConfig needs it to parse as a JSON object.
        /// </summary>
        public string configureFileContent { get; set; }
        public Boolean enableLocalDNS { get; set; }
        public Boolean forwardIpv6 { get; set; }
        public string domainName { get; set; }
        public string remoteAddress { get; set; }
        public int remotePort { get; set; }
        public Boolean proxyOnly { get; set; }
        public string currentConfigName { get; set; }
        public string routingMode { get; set; }
        public List<string> byPassIpAddress { get; set; }
        public List<string> allowedApplication { get; set; }

        public string browserId { get; set; }

        /// <summary>
        /// TordeRaProxyOnlyService.startService checks whether this file exists, and its cleanFile
        /// deletes it.
        /// </summary>
        public static string configPath
        {
            get {
                return Path.Combine(App.AndroidApp.This.DataDir.AbsolutePath,"v2ray.conf");
            }
        }

        public static V2RayConfig initConfig(JObject json,string remoteAddress,int remotePort,string browserId)
        {
            V2RayConfig config = defaultConfig();
            config.configureFileContent = json.ToString();
            string domainName = $"{remoteAddress}:{remotePort}";
            config.remoteAddress = remoteAddress;
            config.remotePort = remotePort;
            config.domainName = domainName;
            config.currentConfigName = domainName;
            config.browserId = browserId;
            // The config is saved before returning, so a later loadConfig, for example after the
            // service process restarts, sees the same endpoint.
            saveConfig(config);
            return config;
        }

        public static void saveConfig(V2RayConfig config)
        {
            try
            {
                JObject jsonObj = new JObject();
                // The body is stored as a nested JSON object rather than a string. If the text is
                // not a JSON object, such as the empty default, Parse throws and nothing is
                // written.
                jsonObj.Add("configureFileContent", JObject.Parse(config.configureFileContent));
                jsonObj.Add("domainName", config.domainName);
                jsonObj.Add("remoteAddress", config.remoteAddress);
                jsonObj.Add("remotePort", config.remotePort);
                jsonObj.Add("browserId", config.browserId);
                // Overwrites any existing file at configPath.
                File.WriteAllText(configPath, jsonObj.ToString());
            }
            catch (Exception e)
            {
                LogHelper.Exception("V2RayConfig","saveConfig", e.Message);
            }
        }

        public static V2RayConfig loadConfig()
        {
            V2RayConfig config = defaultConfig();
            try
            {
                // A missing file or invalid JSON throws here, and the untouched defaults are
                // returned.
                var jsonObj = JObject.Parse(File.ReadAllText(configPath));
                if (jsonObj != null)
                {
                    // A nested object is turned back into indented JSON text; an absent key leaves
                    // null.
                    config.configureFileContent = jsonObj["configureFileContent"]?.ToString();
                    config.domainName = jsonObj["domainName"]?.ToString();
                    // currentConfigName is not stored separately; it is restored from domainName,
                    // matching how initConfig sets it.
                    config.currentConfigName = jsonObj["domainName"]?.ToString();
                    config.remoteAddress = jsonObj["remoteAddress"]?.ToString();
                    // A missing port passes null to Int32.Parse, which throws. The fields set
                    // above keep their values, but browserId stays at its default.
                    config.remotePort = Int32.Parse(jsonObj["remotePort"]?.ToString());
                    config.browserId = jsonObj["browserId"]?.ToString();
                }
            }
            catch (Exception e)
            {
                LogHelper.Exception("V2RayConfig", "loadConfig", e.Message);
            }
            return config;
        }

        /// <summary>
        /// Base for initConfig and loadConfig: empty strings for the text fields, all flags false,
        /// and allowedApplication holding one package name. remoteAddress, browserId and
        /// byPassIpAddress stay null, and remotePort stays 0.
        /// </summary>
        public static V2RayConfig defaultConfig()
        {
            V2RayConfig v2RayConfig = new V2RayConfig
            {
                configureFileContent = "",
                enableLocalDNS = false,
                forwardIpv6 = false,
                domainName = "",
                proxyOnly = false,
                currentConfigName = "",
                routingMode = "",
            };
            v2RayConfig.allowedApplication = new System.Collections.Generic.List<string> { "com.welvozo.superbrowser"};
            return v2RayConfig;
        }


        /// <summary>
        /// Returns a fixed, hard-coded body and domain name without touching the file. Unlike
        /// defaultConfig, allowedApplication is empty, and remoteAddress and remotePort are left
        /// unset.
        /// </summary>
        public static V2RayConfig testConfig()
        {
            V2RayConfig v2RayConfig = new V2RayConfig
            {
                configureFileContent = "{\n  \"inbounds\": [\n    {\n      \"listen\": \"127.0.0.1\",\n      \"tag\": \"sb-inbound\",\n      \"protocol\": \"socks\",\n      \"port\": 10808,\n      \"settings\": {\n        \"auth\": \"noauth\",\n        \"udp\": true\n      }\n    }\n  ],\n  \"log\": {\n    \"loglevel\": \"warning\"\n  },\n  \"outbounds\": [\n    {\n      \"streamSettings\": {\n        \"header\": {\n          \"type\": \"none\"\n        },\n        \"acceptProxyProtocol\": false\n      },\n      \"tag\": \"sb_bound-shadowsocks-tcp\",\n      \"protocol\": \"socks\",\n      \"settings\": {\n        \"servers\": [\n          { \"address\": \"203.0.113.10\",\"udp\": true,\"users\": [{\"pass\": \"<password>\",\"user\": \"<user>\",\"level\": 0}],\"port\": 1024}        ]\n      }\n    },\n    {\n      \"streamSettings\": null,\n      \"tag\": \"direct\",\n      \"protocol\": \"freedom\",\n      \"mux\": null,\n      \"settings\": {\n        \"vnext\": null,\n        \"response\": null,\n        \"servers\": null\n      }\n    },\n    {\n      \"streamSettings\": null,\n      \"tag\": \"block\",\n      \"protocol\": \"blackhole\",\n      \"mux\": null,\n      \"settings\": {\n        \"vnext\": null,\n        \"response\": {\n          \"type\": \"http\"\n        },\n        \"servers\": null\n      }\n    }\n  ],\n  \"routing\": {\n    \"rules\": [\n      {\n        \"inboundTag\": \"sb-inbound\",\n        \"type\": \"field\",\n        \"balancerTag\": \"sb_balance\"\n      }\n    ],\n    \"balancers\": [\n      {\n        \"tag\": \"sb_balance\",\n        \"selector\": \"sb_bound-shadowsocks-tcp\"\n      }\n    ],\n    \"domainStrategy\": \"IPOnDemand\"\n  }\n}\n",
                domainName = "203.0.113.10:1024",
                enableLocalDNS = false,
                forwardIpv6 = false,
                proxyOnly = false,
                currentConfigName = "tordera",
                routingMode = "",
                allowedApplication = new List<String>(),
            };
            return v2RayConfig;
        }

    }
}
