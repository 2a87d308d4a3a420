/*
 * Opens a settings screen where the user can grant permissions to one package. JumpPermissionPage
 * picks a route from Build.Manufacturer. Several routes start an explicit Intent aimed at a vendor
 * permission activity, and others launch a vendor security app by its package name. On failure
 * they fall back to GoIntentSetting, which opens the standard application-details settings page.
 * The context and package name are fixed at construction and shared by every route.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Text;
using Java.IO;
using Java.Lang;
using Java.Util;
using SuperBrowserCommonShared.Helpers;
using System;
using System.Linq;

namespace SuperBrowser.Helpers
{
    public class PermissionPageManagerHelper
    {

        /// <summary>
        /// Used both to query the package manager and to start every activity, so it must stay
        /// valid for as long as the helper is used.
        /// </summary>
        private Context context;
        private string packageName = "com.welvozo.smanager";
        /// <summary>
        /// packageName fills the data URI of the fallback settings page and the extras of some
        /// vendor intents. Several explicit vendor intents also use it as their action string.
        /// </summary>
        public PermissionPageManagerHelper(Context context, string packageName = "com.welvozo.smanager")
        {
            this.context = context;
            this.packageName = packageName;
        }
        /// <summary>
        /// 跳转到权限设置界面
        /// </summary>
        public void JumpPermissionPage()
        {
            try
            {
                // Build.Manufacturer is matched case-sensitively against exact strings. A value
                // that differs only in case lands in the default branch and opens the generic
                // settings page.
                switch (Build.Manufacturer)
                {
                    case "HUAWEI":
                        GoHuaWeiManager();
                        break;
                    case "Coolpad":
                        GoCoolpadManager();
                        break;
                    case "vivo":
                        GoVivoManager();
                        break;
                    case "OPPO":
                        GoOppoManager();
                        break;
                    case "Meizu":
                        GoMeizuManager();
                        break;
                    case "Xiaomi":
                        GoXiaoMiManager();
                        break;
                    case "samsung":
                        GoIntentSetting();
                        break;
                    case "Sony":
                        GoSonyManager();
                        break;
                    case "LG":
                        GoLGManager();
                        break;
                    default:
                        // 其他品牌手机
                        GoIntentSetting();
                        break;
                }
            }
            catch (System.Exception)
            {
                // An exception that escapes a vendor route ends here, so the user still reaches
                // the generic application-details page.
                GoIntentSetting();
            }
        }
        /**
     * 进入酷派权限申请页面
     */

        private void GoCoolpadManager()
        {

            DoStartApplicationWithPackageName("com.yulong.android.security:remote");
        }

        /**
         * 进入oppo权限设置页面
         */
        private void GoOppoManager()
        {
            DoStartApplicationWithPackageName("com.coloros.safecenter");
        }

        /**
         * 进入vivo权限设置页面
         */
        private void GoVivoManager()
        {
            DoStartApplicationWithPackageName("com.bairenkeji.icaller");
        }
        /// <summary>
        /// Launches the launcher activity of another installed app. It looks the package up,
        /// queries ACTION_MAIN activities with CATEGORY_LAUNCHER in that package, and starts the
        /// first match through an explicit ComponentName. The parameter shadows the packageName
        /// field, so the target is the vendor app and not the app whose permissions are being
        /// edited. A missing package, or an exception while resolving or starting, falls back to
        /// the generic settings page.
        /// </summary>
        void DoStartApplicationWithPackageName(string packageName)
        {
            // 通过包名获取此APP详细信息，包含Activities、services、versioncode、name等等
            PackageInfo packageinfo = null;
            try
            {
                // Flags 0 ask only for basic package info. NameNotFoundException leaves
                // packageinfo null, and the check below then redirects to generic settings.
                packageinfo = context.PackageManager.GetPackageInfo(packageName, 0);
            }
            catch (PackageManager.NameNotFoundException)
            {

            }
            if (packageinfo == null)
            {
                GoIntentSetting();
                return;
            }
            try
            {
                // 创建一个类别为CATEGORY_LAUNCHER的该包名的Intent
                Intent resolveIntent = new Intent(Intent.ActionMain, null);
                // Restricting the query intent to the package makes QueryIntentActivities return
                // only that app's launcher entries.
                resolveIntent.SetPackage(packageinfo.PackageName);
                resolveIntent.AddCategory(Intent.CategoryLauncher);
                // 通过getPackageManager()的queryIntentActivities方法遍历
                var resolveinfoList = context.PackageManager.QueryIntentActivities(resolveIntent, 0);
                var resolveinfo = resolveinfoList.FirstOrDefault();
                if (resolveinfoList != null)
                {
                    // 这个就是我们要找的该APP的LAUNCHER的Activity[组织form:packagename.mainActivityname]
                    string activityPackageName = resolveinfo.ActivityInfo.PackageName;
                    string className = resolveinfo.ActivityInfo.Name;
                    // LAUNCHER Intent
                    Intent intent = new Intent(Intent.ActionMain);
                    intent.AddCategory(Intent.CategoryLauncher);

                    // 设置ComponentName参数1:packagename参数2:MainActivity路径
                    ComponentName cn = new ComponentName(activityPackageName, className);

                    intent.SetComponent(cn);

                    context.StartActivity(intent);
                }
            }
            catch (System.Exception)
            {
                GoIntentSetting();
            }

        }

        /// <summary>
        /// 进入华为权限授权
        /// </summary>
        private void GoHuaWeiManager()
        {
            try
            {
                // 华为权限管理
                Intent intent = new Intent(packageName);
                // NewTask lets the start succeed even when context is not an Activity.
                intent.SetFlags(ActivityFlags.NewTask);
                // If this vendor activity is not installed, StartActivity throws
                // ActivityNotFoundException and the catch opens generic settings instead.
                ComponentName comp = new ComponentName("com.huawei.systemmanager", "com.huawei.permissionmanager.ui.MainActivity");
                intent.SetComponent(comp);
                context.StartActivity(intent);
            }
            catch (System.Exception)
            { //抛出异常就直接打开设置页面
                GoIntentSetting();
            }
        }

        /// <summary>
        /// 进入小米权限授权
        /// </summary>
        private void GoXiaoMiManager()
        {
            // The ROM version name, for example "V8", decides which editor activity class is
            // targeted. It is null when the property could not be read.
            string rom = GetMiuiVersion();
            Intent intent = new Intent();
            try
            {
                // Calling Equals on the literal means a null rom does not throw; it simply fails
                // every comparison.
                if ("V6".Equals(rom) || "V7".Equals(rom))
                {
                    intent.SetAction("miui.intent.action.APP_PERM_EDITOR");
                    intent.SetClassName("com.miui.securitycenter", "com.miui.permcenter.permissions.AppPermissionsEditorActivity");
                    intent.PutExtra("extra_pkname", packageName);
                }
                else if ("V8".Equals(rom) || "V9".Equals(rom))
                {
                    intent.SetAction("miui.intent.action.APP_PERM_EDITOR");
                    intent.SetClassName("com.miui.securitycenter", "com.miui.permcenter.permissions.PermissionsEditorActivity");
                    intent.PutExtra("extra_pkname", packageName);
                }
                else
                {
                    GoIntentSetting();
                }

                context.StartActivity(intent);
            }
            catch (System.Exception)
            {
            }
        }
    
        /// <summary>
        /// 进入索尼权限授权
        /// </summary>
        public void GoSonyManager()
        {
            try
            {
                Intent intent = new Intent(packageName);
                ComponentName comp = new ComponentName("com.sonymobile.cta", "com.sonymobile.cta.SomcCTAMainActivity");
                intent.SetComponent(comp);
                context.StartActivity(intent);
            }
            catch (System.Exception)
            {
                GoIntentSetting();
                throw;
            }
        }

        /// <summary>
        /// 进入lg权限授权
        /// </summary>
        public void GoLGManager()
        {
            try
            {
                Intent intent = new Intent(packageName);
                // Targets an activity in the standard settings package through an explicit
                // component, using the nested-class name with '$'.
                ComponentName comp = new ComponentName("com.android.settings", "com.android.settings.Settings$AccessLockSummaryActivity");
                intent.SetComponent(comp);
                context.StartActivity(intent);
            }
            catch (System.Exception)
            {
                GoIntentSetting();
            }
        }
        /**进入魅族权限授权 */
        public void GoMeizuManager()
        {
            try
            {
                Intent intent = new Intent();
                intent.AddCategory(Intent.CategoryDefault);
                intent.PutExtra("packge", packageName);
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException e)
            {
                // Only ActivityNotFoundException is caught here. Other exceptions propagate to
                // JumpPermissionPage, whose catch also opens generic settings.
                e.PrintStackTrace();
                GoIntentSetting();
            }
        }

        /// <summary>
        /// 通用
        /// </summary>
        private void GoIntentSetting()
        {
            // Builds an application-details intent whose data is a "package:" URI built from
            // packageName. Exceptions from StartActivity are swallowed, so if even this screen
            // cannot open, nothing is shown and nothing is reported.
            Intent localIntent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
            Android.Net.Uri data = Android.Net.Uri.FromParts("package", packageName, null);
            localIntent.SetData(data);
            try
            {
                context.StartActivity(localIntent);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Runs the getprop shell command for the ROM version property and returns the first line
        /// of its output. It returns null if the process cannot be started or reading fails.
        /// </summary>
        private static string GetMiuiVersion()
        {
            string propName = "ro.miui.ui.version.name";
            string line = null;
            BufferedReader input = null;
            try
            {
                var popen = Runtime.GetRuntime().Exec("getprop " + propName);
                // 1024 is the reader's buffer size in chars; only a single line is read.
                input = new BufferedReader(new InputStreamReader(popen.InputStream), 1024);
                line = input.ReadLine();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Closing in finally releases the stream even when ReadLine throws.
                if (input != null)
                {
                    input.Close();
                }
            }
            return line;
        }
    }
}
