/*
 * Exposes client settings that are stored through LocalStorageModel under fixed string keys.
 * Booleans are stored as the strings 1 and 0, and every read goes back to storage. Defaults differ
 * by property: some read a missing value as true and others as false, and BrowserRunModel falls
 * back to NetClientConfig. The two exit-warning flags are set from a NO_EXIT_WARNING marker file
 * in the browser's folder under FilePathConfig.BaseUserDataPath.
 */
using System.IO;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Config
{
    /// <summary>
    /// 本地客户端配置
    /// </summary>
    public static class LocalClientConfig
    {
        /// <summary>
        /// 浏览器运行模式：对内模式 或 对外模式
        /// </summary>
        public static string BrowserRunModel
        {
            get
            {
                // An empty or missing stored value falls back to the network config, so storing an
                // empty string brings back the server default.
                var localStorage = LocalStorageModel.GetLocalStorage("BrowserRunModel", true);
                if (!string.IsNullOrEmpty(localStorage))
                {
                    return localStorage;
                }
                else
                {
                    return NetClientConfig.BrowserRunModel;
                }
            }
            set
            {
                LocalStorageModel.AsyncSetLocalStorage("BrowserRunModel", value, true);
            }
        }
        /// <summary>
        /// 是否开启与浏览器核心有关的硬件加速
        /// </summary>
        public static bool IsHardwareAccelerationEnabled
        {
            // The value is compared with 0, so a missing value counts as enabled and only an
            // explicit 0 turns acceleration off.
            get { return "0" != LocalStorageModel.GetLocalStorage("IsHardwareAccelerationEnabled", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("IsHardwareAccelerationEnabled", value ? "1" : "0", true); }
        }
        /// <summary>
        /// 首次运行标志
        /// </summary>
        public static bool IsFirstRun
        {
            // Only an explicit 1 counts as true; a missing value reads as false. IsShowGuide and
            // IsShowStudy follow the same rule.
            get { return "1" == LocalStorageModel.GetLocalStorage("IsFirstRun", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("IsFirstRun", value ? "1" : "0", true); }
        }
        /// <summary>
        /// 是否显示引导
        /// </summary>
        public static bool IsShowGuide
        {
            get { return "1" == LocalStorageModel.GetLocalStorage("IsShowGuide", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("IsShowGuide", value ? "1" : "0", true); }
        }
        /// <summary>
        /// 是否显示教程
        /// </summary>
        public static bool IsShowStudy
        {
            get { return "1" == LocalStorageModel.GetLocalStorage("IsShowStudy", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("IsShowStudy", value ? "1" : "0", true); }
        }
        /// <summary>
        /// 是否显示工作台退出警告
        /// </summary>
        public static bool ShowWorkbenchExitWarning
        {
            // The stored key holds the opposite meaning, so a missing value means the warning is
            // shown. In this class the key is written only by CheckWorkbenchShowExitWarning.
            get { return "1" != LocalStorageModel.GetLocalStorage("NotShowWorkbenchExitWarning", true); }
        }
        /// <summary>
        /// 是否显示插件商店退出警告
        /// </summary>
        public static bool ShowStoreExitWarning
        {
            get { return "1" != LocalStorageModel.GetLocalStorage("NotShowStoreExitWarning", true); }
        }
        /// <summary>
        /// 强制下载目录
        /// </summary>
        public static string ForceBrowserPath
        {
            // Read by FilePathConfig.GetForceBrowserPath; an empty value makes that method use the
            // default download folder.
            get { return LocalStorageModel.GetLocalStorage("ForceBrowserPath", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("ForceBrowserPath", value, true); }
        }

        /// <summary>
        /// 是否开启XHR数据获取
        /// </summary>
        public static bool IsCollectionXHRDataEnabled { get;internal set; }
        /// <summary>
        /// 检查工作台显示退出警告
        /// </summary>
        /// <param name="browserID"></param>
        public static void CheckWorkbenchShowExitWarning(string browserID)
        {
            // Reading BaseUserDataPath creates the user_data folder, but not the browser
            // subfolder. The marker is used up: it is deleted once the flag is stored, so later
            // calls find nothing.
            var noWarningFilePath = Path.Combine(FilePathConfig.BaseUserDataPath, browserID, "NO_EXIT_WARNING");
            if (File.Exists(noWarningFilePath))
            {
                LocalStorageModel.AsyncSetLocalStorage("NotShowWorkbenchExitWarning", "1", true);
                File.Delete(noWarningFilePath);
            }
        }
        /// <summary>
        /// 检查商店是否需要显示退出警告
        /// </summary>
        /// <param name="browserID"></param>
        public static void CheckStoreShowExitWarning(string browserID)
        {
            // This checks the same marker file as CheckWorkbenchShowExitWarning, so whichever
            // method runs first deletes it and the other does not set its flag.
            var noWarningFilePath = Path.Combine(FilePathConfig.BaseUserDataPath, browserID, "NO_EXIT_WARNING");
            if (File.Exists(noWarningFilePath))
            {
                LocalStorageModel.AsyncSetLocalStorage("NotShowStoreExitWarning", "1", true);
                File.Delete(noWarningFilePath);
            }
        }
        /// <summary>
        /// 是否输出电脑版模式
        /// </summary>
        public static string IsPCDisplayModelType
        {
            // The storage key differs from the property name, and the raw stored string is
            // returned without any conversion.
            get { return LocalStorageModel.GetLocalStorage("IsPCDisplayModelEnabled", true); }
            set { LocalStorageModel.AsyncSetLocalStorage("IsPCDisplayModelEnabled", value, true); }
        }
    }
}
