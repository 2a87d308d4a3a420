using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;

namespace SuperBrowserShared.Config
{
    /// <summary>
    /// The addresses of the back end. They come from the app's asset server_api.json: the server's
    /// base address, the path of each API (COMM, SEMS, SSOS, SSMS) and of the admin pages under it.
    /// The environment variable SUPERBROWSER_SERVER replaces the base address.
    /// </summary>
    public static class ServerApiConfig
    {
        private static readonly string TAG = "ServerApiConfig";
        private const string SettingFile = "server_api.json";
        private const string ServerOverride = "SUPERBROWSER_SERVER";
        private static JObject sSetting;

        public static void Init()
        {
            JObject setting = new JObject();
            try
            {
                using (Stream stream = SysInfoHelper.GetAssets(SettingFile))
                using (StreamReader reader = new StreamReader(stream))
                {
                    setting = JObject.Parse(reader.ReadToEnd());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(TAG, "Init", ex);
            }
            string server = Environment.GetEnvironmentVariable(ServerOverride);
            if (!string.IsNullOrEmpty(server))
            {
                setting["server"] = server.EndsWith("/") ? server : server + "/";
            }
            sSetting = setting;
        }

        private static JObject Setting
        {
            get
            {
                if (sSetting == null)
                {
                    Init();
                }
                return sSetting;
            }
        }

        private static string Server => Setting.Value<string>("server") ?? "";

        /// <summary>
        /// The base URL of an API, ending in '/'. There is one network line, so the backup line is
        /// the same.
        /// </summary>
        public static string GetServerAPIUrl(string api, bool isBackup)
        {
            return Server + Setting.Value<JObject>("apis")?.Value<string>(api);
        }

        public static IEnumerable<string> GetApiUrls()
        {
            return Setting.Value<JObject>("apis")?.Properties().Select(p => Server + (string)p.Value) ?? Enumerable.Empty<string>();
        }

        public static string GetAdminUrl(string path)
        {
            return Server + Setting.Value<string>("admin") + path;
        }

        public static string GetAdminUrl(string format, params object[] args)
        {
            return GetAdminUrl(string.Format(format, args));
        }

        /// <summary>
        /// A URL of the back end as the current network line reaches it; with one line it stays
        /// as it is.
        /// </summary>
        public static string PackNetLineUrl(string url, string netLine)
        {
            return url;
        }

        public static string protocol => Server + Setting.Value<string>("protocol");

        public static string privacyservice => Server + Setting.Value<string>("privacyservice");
    }
}
