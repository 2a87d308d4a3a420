/*
 * Keeps a companion package at a version compatible with the APK bundled in this app's assets.
 * Init copies that APK into the data directory on a background task, under a name prefixed with
 * the app version. CheckInstalledAndShowTip compares the installed package's VERSION_NAME and
 * VERSION_TYPE metadata with the copy and, unless they are compatible, shows a confirm dialog
 * whose OK starts an install or an uninstall. Init must run before Install, because it sets
 * sApkPath.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowserCommonShared.Helpers;
using System;
using System.IO;
using System.Threading.Tasks;

namespace SuperBrowser.Model
{
    public class CoreInstallModel
    {
        private static Task sSaveStreamToFileTask;
        private static string sApkPath;

        /// <summary>
        /// Returns true only when CheckInstalled reports 0; any other code shows a dialog and
        /// returns false without waiting for the answer. Code 1 offers an install, 3 an uninstall,
        /// and anything else an upgrade through Install.
        /// </summary>
        public static bool CheckInstalledAndShowTip()
        {
            int checkRet = CheckInstalled();
            if (checkRet == 0)
            {
                //无需安装
                return true;
            }
            if (checkRet == 1 )
            {
                CommonDialogModel.ShowDialog("打开账号,需安装紫鸟插件\n点击确定开始安装。", "取消", "确定", (ret) =>
                {
                    if (ret)
                    {
                        Install();
                    }
                });

            }
            else if (checkRet == 3)
            {
                CommonDialogModel.ShowDialog("检测到紫鸟插件版本不兼容\n点击确定开始卸载。", "取消", "确定", (ret) =>
                {
                    if (ret)
                    {
                        UnInstall();
                    }
                }); ;
            }
            else
            {
                CommonDialogModel.ShowDialog("检测到紫鸟插件新版本\n点击确定开始升级。", "取消", "确定", (ret) =>
                {
                    if (ret)
                    {
                        Install();
                    }
                });
            }
            return false;
        }
        static void UnInstall()
        {
            AppInstallHelper.UnInstall("com.welvozo.superbrowser");
        }

        /// <summary>
        /// Returns 0 when the installed copy is at least as new as the bundled one. Returns 1 when
        /// it is absent (GetApplicationInfo throws for an absent package), lacks metadata, or any
        /// step throws. Returns 2 when it has no VERSION_NAME or an older one, and 3 when the
        /// version types disagree as checked below.
        /// </summary>
        public static int CheckInstalled()
        {
            try
            {
                var appInfo = AndroidApp.This.PackageManager.GetApplicationInfo("com.welvozo.superbrowser", PackageInfoFlags.MetaData);
                if (appInfo is null)
                {
                    return 1;
                }
                if(appInfo.MetaData == null)
                {
                    return 1;
                }
                var meta = appInfo.MetaData;
                var aimVersionNameObj = appInfo.MetaData.Get("VERSION_NAME");
                var aimVersionTypeObj = appInfo.MetaData.Get("VERSION_TYPE");

                if(aimVersionNameObj is null)
                {
                    return 2;//似乎是奇怪的东西，不是这家的肯定有VERSION_NAME
                }

                // Same path Init writes; if that copy is missing or unreadable, the lookup below
                // fails and the method ends at 1 through the catch or the fall-through.
                var corePath = Path.Combine(AndroidApp.This.DataDir.AbsolutePath, AndroidApp.This.VersionString + "_core.apk");
                var selfPackageInfo = AndroidApp.This.PackageManager.GetPackageArchiveInfo(corePath, PackageInfoFlags.MetaData);
                if(selfPackageInfo.ApplicationInfo != null && selfPackageInfo.ApplicationInfo.MetaData != null)
                {
                    var selfVersionNameObj = selfPackageInfo.ApplicationInfo.MetaData.Get("VERSION_NAME");
                    var selfVersionTypeObj = selfPackageInfo.ApplicationInfo.MetaData.Get("VERSION_TYPE");
                    // Example: installed type "1" against bundled "2" compares below zero and
                    // gives 3, while installed "2" against bundled "1" falls through to the name
                    // check; a missing type on either side also gives 3.
                    if (aimVersionTypeObj != selfVersionTypeObj)
                    {
                        if (selfVersionTypeObj is null 
                            || aimVersionTypeObj is null 
                            || aimVersionTypeObj.ToString().CompareTo(selfVersionTypeObj.ToString()) < 0)
                        {
                            return 3;
                        }
                    }
                    // Numeric versions are compared part by part, so "10.0" is newer than "9.0";
                    // other names fall back to the ordinal string comparison.
                    if(Version.TryParse(aimVersionNameObj.ToString(), out var aimVersion) && Version.TryParse(selfVersionNameObj.ToString(), out var selfVersion)
                        ? aimVersion >= selfVersion : aimVersionNameObj.ToString().CompareTo(selfVersionNameObj.ToString()) >= 0)
                    {
                        // Example: installed 1.2.0 against bundled 1.10.0 is lower, so this branch
                        // is skipped and code 2 prompts an upgrade.
                        return 0;//兼容
                    }
                    else
                    {
                        return 2;//不兼容
                    }
                }
            }
            catch (Exception)
            {
            }

            //未安装
            return 1;
        }

        public static void Init()
        {
            string fileName = AndroidApp.This.VersionString + "_" + "core.apk";
            sApkPath = Path.Combine(AndroidApp.This.DataDir.AbsolutePath, fileName);
            if (!File.Exists(sApkPath))
            {
                sSaveStreamToFileTask = TaskHelpers.Run(() =>
                {
                    FileHelpers.SaveStreamToFile(AndroidApp.This.Assets.Open("CoreOfficial.apk"), sApkPath);
                    FileHelpers.DeleteOldCore(AndroidApp.This.DataDir.AbsolutePath, fileName);
                });
            }
        }

        public static void Install()
        {
            TaskHelpers.Run(() =>
            {
                // Blocks this background task, not the caller, until the asset copy has finished,
                // so the installer never gets a partly written file.
                if (sSaveStreamToFileTask != null && !sSaveStreamToFileTask.IsCompleted)
                {
                    sSaveStreamToFileTask.Wait();
                }
                AppInstallHelper.Install(sApkPath);
            });
        }

    }
}
