using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json.Linq;
using SuperBrowser.Model;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;

namespace SuperBrowser.Helper
{
    /// <summary>
    /// The device and the installed app, as the shared code asks for them (AndroidApp.Init hands
    /// it to CommonNativeIMP).
    /// </summary>
    public class SysInfoHelper : INativeSysInfoHelper
    {
        public const string TAG = "SysInfoHelper";
        /// <summary>The browser core, a package of its own.</summary>
        private const string CorePackageName = "com.welvozo.superbrowser";

        private static readonly object sMachineCodeLock = new object();

        private static Context Context => Application.Context;

        /// <summary>The app's files folder.</summary>
        public string AppDataDir => Context.FilesDir.AbsolutePath;

        public string DefaultBrowserDownloadPath
        {
            get
            {
                var path = Path.Combine(AppDataDir, "Download");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The machine code is made once for this install (a random id kept in the app's files)
        /// and given as upper-case hex; the machine name is the device model.
        /// </summary>
        public void MakeMachineCode(out string machine_string, out string machine_name)
        {
            lock (sMachineCodeLock)
            {
                var path = Path.Combine(AppDataDir, "machine_code");
                var code = FileHelpers.GetFileToString(path);
                if (string.IsNullOrEmpty(code))
                {
                    code = SecurityHelper.GetMD5(Guid.NewGuid().ToString("N") + Build.Model, Encoding.UTF8).ToUpperInvariant();
                    FileHelpers.SaveStrToFile(code, path);
                }
                machine_string = code;
            }
            machine_name = Build.Model;
        }

        /// <summary>The machine code, as the server's device authorisation knows this device.</summary>
        public string GetAuthorizeMachineCode()
        {
            MakeMachineCode(out var code, out _);
            return code;
        }

        /// <summary>The machine code, as the browser core and the analytics know this device.</summary>
        public string GetBrowserMachineCode()
        {
            MakeMachineCode(out var code, out _);
            return code;
        }

        public JObject GetMachineInfo()
        {
            MakeMachineCode(out var code, out var name);
            var package = Context.PackageManager.GetPackageInfo(Context.PackageName, 0);
            return new JObject
            {
                ["machine_string"] = code,
                ["machine_name"] = name,
                ["manufacturer"] = Build.Manufacturer,
                ["model"] = Build.Model,
                ["os_version"] = Build.VERSION.Release,
                ["sdk_int"] = (int)Build.VERSION.SdkInt,
                ["package_name"] = package.PackageName,
                ["version_code"] = package.LongVersionCode,
                ["version_name"] = package.VersionName,
                ["processor_count"] = Environment.ProcessorCount,
            };
        }

        public bool IsConnectInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>The app's version code, from its manifest.</summary>
        public string GetVersionCode()
        {
            return Context.PackageManager.GetPackageInfo(Context.PackageName, 0).LongVersionCode.ToString();
        }

        /// <summary>The installed browser core's version code, or null when the core is not installed.</summary>
        public string GetCoreVersionCode()
        {
            try
            {
                return Context.PackageManager.GetPackageInfo(CorePackageName, 0).LongVersionCode.ToString();
            }
            catch (Android.Content.PM.PackageManager.NameNotFoundException)
            {
                return null;
            }
        }

        public Stream GetAssets(string file)
        {
            return Context.Assets.Open(file);
        }

        /// <summary>The TCP ports something on this device listens on (the ports a new server must avoid).</summary>
        public List<int> GetUsedPorts()
        {
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners()
                .Select(endPoint => endPoint.Port).Distinct().ToList();
        }

        /// <summary>
        /// Opens the long-press menu of a store through CommonLongTouchBoxListBoxModel, with the
        /// title and items ("tag#label#iconResId[#enabled]") the store info carries.
        /// </summary>
        public void LongTouchBox(JObject stroreInfo)
        {
            try
            {
                CommonLongTouchBoxListBoxModel.ShowBox(stroreInfo?.Value<string>("title"), stroreInfo?.Value<JArray>("items")?.Select(item => (string)item).ToArray(), null);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "LongTouchBox", e);
            }
        }
    }
}
