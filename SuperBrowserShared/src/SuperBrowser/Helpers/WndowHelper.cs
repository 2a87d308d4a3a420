/*
 * Implements the native window helper on Android. It shares a log file through Xamarin.Essentials,
 * drives a separate browser app whose package is com.welvozo.superbrowser, and hands install
 * checks and payments to model classes. The browser's data directory is found by replacing this
 * app's package name with the browser's in DataDir's path, so it is right only when both apps'
 * data folders share one parent. StartBrowser deletes the browser's tab files and writes its
 * preferences file before launching its launcher activity. StopBrowser and KillAllBrowser kill
 * each running process whose name contains the browser package.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Chteam.Agent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowser.Fragment;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Models;
using SuperBrowserCommonShared.Native;
using Xamarin.Essentials;

namespace SuperBrowser.Helpers
{
    /// <summary>
    /// 操作窗口助手类
    /// </summary>
    class WndowHelper : INativeWndowHelper
    {
        public const string TAG = "WndowHelper";

        public void SendFile(string path, Action Resolve, Action<Exception> Reject)
        {
            var request = new ShareFileRequest
            {
                Title = "LOG",
                File = new ShareFile(path)
            };
            // GetBaseException unwraps the AggregateException from the faulted task, so Reject
            // gets the underlying error; both callbacks run in the continuation, not on the
            // caller's thread.
            Share.RequestAsync(request).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    Reject?.Invoke(t.Exception.GetBaseException());
                else
                    Resolve?.Invoke();
            });
        }


        public void ClipboardText(string text, Action Resolve, Action<Exception> Reject)
        {
        }

        public void SelectFile(JObject data, Action<JArray> Resolve, Action<Exception> Reject)
        {
        }

        public void SelectFolder(Action<JArray> Resolve, Action<Exception> Reject)
        {
        }

        public void ShowMessageBox(string messageBoxText, string caption = null)
        {
        }

        private bool StartBrowserActivity()
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                // An explicit component targets the browser's launcher activity; if that app is
                // not installed, StartActivity throws, the catch logs it and false is returned.
                intent.SetComponent(new ComponentName("com.welvozo.superbrowser",
                    "org.chromium.chrome.browser.document.ChromeLauncherActivity"));
                // NewTask is needed when StartActivity is called on a context that is not an
                // Activity.
                intent.SetFlags(ActivityFlags.NewTask);
                App.AndroidApp.This.StartActivity(intent);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "StartBrowserActivity", e);
            }

            return false;
        }

        public void SetBrowserLocal(string local)
        {
            // Example: DataDir /data/user/0/<this package> becomes
            // /data/user/0/com.welvozo.superbrowser; Replace changes every occurrence of the
            // package name in the path.
            var data = App.AndroidApp.This.DataDir.AbsolutePath.Replace(App.AndroidApp.This.PackageName,
                "com.welvozo.superbrowser");
            // FileMode.Create overwrites any language file already there.
            FileHelpers.SaveStrToFile(local, Path.Combine(data, "com.welvozo.superbrowser_language.txt"),
                FileMode.Create);
        }

        public bool StartBrowser()
        {
            try
            {
                var data = App.AndroidApp.This.DataDir.AbsolutePath.Replace(App.AndroidApp.This.PackageName,
                    "com.welvozo.superbrowser");
                var paths = new List<string>();
                FileHelpers.FindAllFileInPath(data, paths);
                // Only files whose path contains an app_tabs directory are deleted; the folders
                // themselves stay.
                foreach (var path in paths)
                    if (path.Contains("/app_tabs/"))
                        File.Delete(path);

                var xml = "";
                var sharedPrefs = Path.Combine(data, "shared_prefs");
                // The folder is created first because writing the file into a missing directory
                // would fail.
                if (!Directory.Exists(sharedPrefs)) Directory.CreateDirectory(sharedPrefs);
                FileHelpers.SaveStrToFile(Encoding.UTF8.GetString(Convert.FromBase64String(xml)),
                    Path.Combine(sharedPrefs, "com.welvozo.superbrowser_preferences.xml"), FileMode.Create);
            }
            catch
            {
            }

            // Any failure while clearing tabs or writing preferences is swallowed, so the browser
            // is launched either way.
            return StartBrowserActivity();
        }

        public bool ActivatedBrowser()
        {
            return StartBrowserActivity();
        }

        public bool StopBrowser()
        {
            return KillAllBrowser();
        }

        public bool KillAllBrowser()
        {
            try
            {
                foreach (var process in ((ActivityManager) App.AndroidApp.This.GetSystemService(Context.ActivityService))
                    .RunningAppProcesses)
                    try
                    {
                        // Contains matches the main process and any named subprocess such as
                        // package:suffix; each kill has its own try so one failure does not stop
                        // the rest.
                        if (process.ProcessName.Contains("com.welvozo.superbrowser")) Android.OS.Process.KillProcess(process.Pid);
                    }
                    catch
                    {
                    }

                // True means the loop finished, not that any matching process was found or killed.
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "KillAllBrowser", e);
            }

            return false;
        }

        public bool CheckInstalledAndShowTip()
        {
            return Model.CoreInstallModel.CheckInstalledAndShowTip();
        }

        public void DoAliPay(string args, Action<int, string> Resolve)
        {
            // The TradeType value cast to int tells PayModel.Pay which payment channel to use;
            // DoWeChatPay differs only in this value.
            Model.PayModel.Pay(args, Resolve, (int) TradeType.PAY_TYPE_ALI);
        }

        public void DoWeChatPay(string args, Action<int, string> Resolve)
        {
            Model.PayModel.Pay(args, Resolve, (int) TradeType.PAY_TYPE_WECHAT);
        }

        public bool WaitForVpnGrant()
        {
            // Reports the VPN grant as given at once, without waiting.
            return true;
        }
    }
}
