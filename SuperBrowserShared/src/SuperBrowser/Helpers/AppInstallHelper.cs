/*
 * Both methods start a system activity from the application context, which is why they add the
 * NewTask flag. They log any exception instead of throwing it, so a failed launch returns quietly.
 */
using System;
using Android.Content;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowser.Helpers
{
    /// <summary>Hands a package to the system's package installer, to install or to uninstall.</summary>
    public class AppInstallHelper
    {
        private const string TAG = "AppInstallHelper";

        public static void Install(string apkPath)
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                // The package-archive MIME type makes the system pick its package installer for
                // the file at apkPath.
                intent.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(apkPath)), "application/vnd.android.package-archive");
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
                App.AndroidApp.This.StartActivity(intent);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Install", e);
            }
        }

        public static void UnInstall(string packageName)
        {
            try
            {
                // A package: uri with the package name selects the app to remove.
                var intent = new Intent(Intent.ActionDelete, Android.Net.Uri.Parse("package:" + packageName));
                intent.AddFlags(ActivityFlags.NewTask);
                App.AndroidApp.This.StartActivity(intent);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "UnInstall", e);
            }
        }
    }
}
