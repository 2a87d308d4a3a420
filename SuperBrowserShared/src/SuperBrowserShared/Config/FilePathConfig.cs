/*
 * Builds the application's on-disk paths under the system app-data folder and the default browser
 * download folder, and creates each folder when it is asked for. Every path getter and method
 * except GetFileDownloadRootPath goes through DetectAndCreateDir, so reading a property can create
 * folders. Where a getter ignores the result of that call, a failed creation is logged and the
 * path is still returned. Names that come from users or browsers have invalid path characters
 * replaced with underscores before they are used as folder names. The forced browser download root
 * comes from LocalClientConfig. User log folders depend on the current version code, the local
 * date and UserModel.UserId.
 */
using System;
using System.IO;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Config
{
    /// <summary>
    /// 文件路径配置
    /// </summary>
    class FilePathConfig
    {
        /// <summary>
        /// TAG
        /// </summary>
        static readonly string TAG = "FilePathConfig";
        /// <summary>
        /// 应用名
        /// </summary>
        static readonly string AppName = "";

        /// <summary>
        /// 应用数据根目录
        /// </summary>
        public static readonly string AppDataDir = CommonNativeIMP.SysInfoHelper.AppDataDir;

        /// <summary>
        /// 默认浏览器文件夹路径
        /// 默认浏览器视频音频或其它文件下载目录
        /// </summary>
        static readonly string DefaultBrowserDownloadDir = CommonNativeIMP.SysInfoHelper.DefaultBrowserDownloadPath;

        /// <summary>
        /// 音视频抓取模块运行时的特征文件
        /// </summary>
        public static string RunTimeDebugFile
        {
            get
            {
                // Only the parent folder is created here; the returned file path itself is neither
                // created nor checked.
                var path = Path.Combine(AppDataDir, AppName);
                DetectAndCreateDir(path);
                return Path.Combine(path, "RuTiDFile");
            }
        }
        /// <summary>
        /// 证书存放目录
        /// </summary>
        public static string CertificatePath
        {
            get
            {
                // Each getter checks and creates its folder again on every read, so a folder
                // deleted at runtime is recreated on the next access.
                var path = Path.Combine(AppDataDir, AppName, "Certificate");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 用户数据父目录
        /// </summary>
        public static string BaseUserDataPath
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName, "user_data");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 临时下载缓存
        /// </summary>
        public static string TempDownloadCachePath
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName, "TempDownloadCache");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 核心内置插件存放路径，例如：字幕脚本
        /// </summary>
        public static string NetBuiltinPluginPath
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName, "NetBuiltinPluginPath");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 文本数据存储目录
        /// </summary>
        public static string AsyncStoragePath
        {
            get
            {
                // Unlike the other stores, this folder sits directly under AppDataDir without the
                // AppName segment.
                var path = Path.Combine(AppDataDir, "AsyncStorage");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 应用安装会话数据目录
        /// </summary>
        public static string InstallSessionDataPath
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName);
                DetectAndCreateDir(path);
                return Path.Combine(path, "InstallSessionData");
            }
        }

        /// <summary>
        /// 语言配置文件
        /// </summary>
        public static string LanguageFile
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName);
                DetectAndCreateDir(path);
                return Path.Combine(path, "language");
            }
        }
        /// <summary>
        /// 客户端服务器配置文件地址
        /// </summary>
        public static string ClientConfigFilePath
        {
            get
            {
                // The version code suffix gives each client version its own config file, e.g.
                // version code 512 gives clientConfig_512, so one version does not read another
                // version's file.
                var versionCode = CommonNativeIMP.SysInfoHelper.GetVersionCode();
                var path = Path.Combine(AppDataDir, AppName);
                DetectAndCreateDir(path);
                return Path.Combine(path, "clientConfig_" + versionCode);
            }
        }
        /// <summary>
        /// 日志根目录
        /// </summary>
        public static string LogPathRoot
        {
            get
            {
                var path = Path.Combine(AppDataDir, AppName, "LogFiles");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 当前版本日志目录
        /// </summary>
        public static string LogPath
        {
            get
            {
                var versionCode = CommonNativeIMP.SysInfoHelper.GetVersionCode();
                // Reading LogPathRoot creates the LogFiles root first, then the version folder is
                // created under it, e.g. LogFiles/512.
                var path = Path.Combine(LogPathRoot, versionCode);
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// UI日志目录
        /// </summary>
        public static string TempLogPath
        {
            get
            {
                // Temp logs are shared across versions, unlike LogPath, which adds a version
                // folder.
                var path = Path.Combine(AppDataDir, AppName, "LogFiles", "Temp");
                DetectAndCreateDir(path);
                return path;
            }
        }
        /// <summary>
        /// 获取服务器配置文件的根目录
        /// </summary>
        /// <param name="fileName">文件名称（包括文件名后缀）</param>
        /// <returns>文件路径</returns>
        public static string GetServerConfigPath(string fileName)
        {
            var path = Path.Combine(AppDataDir, AppName);
            DetectAndCreateDir(path);
            // The parent folder is created but the file is not; fileName is appended as given,
            // extension included.
            return path + "/" + fileName;
        }


        /// <summary>
        /// 获取浏览器下载目录
        /// </summary>
        /// <param name="browserName">浏览器名</param>
        public static string GetForceBrowserPath(string browserName, string browserID = null)
        {
            // A null name gives an empty string instead of a path, so callers must check the
            // result before they use it.
            if (browserName == null)
            {
                return "";
            }
            var newName = browserName;
            // The two invalid-character sets are joined; characters that appear in both are
            // replaced twice, which changes nothing. E.g. a/b.c becomes a_b．c after this loop and
            // the dot step below.
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            for (int i = 0; i < invalidChars.Length; i++)
            {
                newName = newName.Replace(invalidChars[i].ToString(), "_");
            }
            // Dots are swapped for the full-width dot U+FF0E, so a name such as .. cannot become a
            // relative segment that points at the parent folder.
            newName = newName.Replace(".", "．");
            var forceBrowserPath = LocalClientConfig.ForceBrowserPath;
            // Path.Combine is skipped when no forced root is stored, because it throws on a null
            // argument.
            var path = forceBrowserPath != null ? Path.Combine(forceBrowserPath, newName) : null;
            //# 如果安装时指定了路径以及路径创建成功则使用安装目录，否则使用默认安装目录。
            if (string.IsNullOrEmpty(forceBrowserPath) || !DetectAndCreateDir(path, true))
            {
                // This branch runs when the forced root is empty or strict creation under it
                // failed. The result of creating the fallback folder is not checked, so the
                // default path is returned even if the folder could not be made.
                path = Path.Combine(DefaultBrowserDownloadDir, newName);
                DetectAndCreateDir(path, true);
            }
            return path;
        }
        /// <summary>
        /// 获取文件下载存放路径
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="isTempFile">是否是下载中的文件</param>
        /// <returns></returns>
        public static string GetFileDownloadPath(string fileName, bool isTempFile = false)
        {
            var path = Path.Combine(AppDataDir, AppName, "DownloadFiles");
            DetectAndCreateDir(path);
            if (isTempFile)
            {
                // A file that is still downloading gets a suffix, e.g. video.mp4 becomes
                // video.mp4_download, so it stays separate from the finished file in the same
                // folder.
                fileName = fileName + "_download";
            }
            return Path.Combine(path, fileName);
        }
        /// <summary>
        /// 获取文件下载路径根目录
        /// </summary>
        /// <returns></returns>
        public static string GetFileDownloadRootPath()
        {
            // Unlike GetFileDownloadPath, this does not create the folder, so the returned path
            // may not exist yet.
            return Path.Combine(AppDataDir, AppName, "DownloadFiles");
        }

        /// <summary>
        /// 获取客户端日志存放路径
        /// 文档结构如下：
        /// Temp--默认浏览器运行时日志
        /// UserId1/ClientID1-B1/  -- 核心运行时日志及浏览器ID为B1的UI日志
        /// UserId1/ClientID2-B2/  -- 核心运行时日志及浏览器ID为B2的UI日志
        /// UserId1/ClientID3-B3/  -- 核心运行时日志及浏览器ID为B3的UI日志
        /// UserId2/
        /// UserId3/
        /// UserId4/
        /// </summary>
        /// <param name="userId">用户id</param>
        /// <returns></returns>
        public static string GetClientLogPath(string userId)
        {
            if (userId == null || userId.Length == 0)
            {
                // A null or empty id maps to the unlogin folder, so logged-out sessions still get
                // a log path.
                userId = "unlogin";
            }
            var newName = userId;
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            for (int i = 0; i < invalidChars.Length; i++)
            {
                newName = newName.Replace(invalidChars[i].ToString(), "_");
            }
            // The layout is LogFiles/versionCode/yyyy-MM-dd/Client/sanitized user id, using the
            // local clock. A session that runs past midnight writes to a new date folder on its
            // next call.
            var path = Path.Combine(LogPath, DateTime.Now.ToString("yyyy-MM-dd"), "Client", newName);
            DetectAndCreateDir(path);
            return path;
        }

        /// <summary>
        /// 获取浏览器异常日志路径
        /// </summary>
        /// <param name="browserID"></param>
        /// <returns></returns>
        public static string GetBrowserErrorLogPath(string browserID)
        {
            var userId = string.IsNullOrEmpty(UserModel.UserId) ? "unlogin" : UserModel.UserId;
            var newName = userId;
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            for (int i = 0; i < invalidChars.Length; i++)
            {
                newName = newName.Replace(invalidChars[i].ToString(), "_");
            }
            // An empty browser id gives an empty string instead of a path; the user name was
            // already sanitized above by this point.
            if (browserID == null || browserID.Length == 0)
            {
                return "";
            }
            // The layout is LogFiles/versionCode/date/BrowserError/sanitized user id/browserID,
            // with the user falling back to unlogin when no one is logged in.
            var path = Path.Combine(LogPath, DateTime.Now.ToString("yyyy-MM-dd"), "BrowserError", newName, browserID);
            DetectAndCreateDir(path);
            return path;
        }
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="dirPath">目录</param>
        /// <param name="strict">进行更严格的检测与创建，如果为true，选进行路径大小写冲突检测，如果冲突则将冲突目录重命名，再创建目录</param>
        /// <returns></returns>
        static bool DetectAndCreateDir(string dirPath, bool strict = false)
        {
            try
            {
                var Dir = new DirectoryInfo(dirPath);
                if (!Dir.Exists)
                {
                    Dir.Create();
                    // DirectoryInfo caches its state, so Refresh is needed after Create; without
                    // it, Exists would still report the earlier value of false.
                    Dir.Refresh();
                    return Dir.Exists;
                }
                else
                {
                    // Strict mode handles case-insensitive file systems, where Exists is true even
                    // when the folder on disk differs from dirPath only in letter case.
                    if (strict)
                    {
                        //判断传入的文件/文件夹是否存在
                        var files = Dir.Parent?.GetFileSystemInfos(Dir.Name);
                        //遍历文件夹信息
                        if (files != null)
                        {
                            // The parent listing, filtered by the folder name, finds the entry as
                            // it is spelled on disk. A root folder has no parent, so the search is
                            // skipped there.
                            foreach (var f in files)
                            {
                                //判断文件和所传不大小写相同
                                if (f.Attributes.HasFlag(FileAttributes.Directory) && f.Name.ToLower() == Dir.Name.ToLower() && f.Name != Dir.Name)
                                {
                                    // A rename that changes only letter case can be treated as
                                    // moving a path onto itself. So the folder is first moved to a
                                    // unique temporary name built from a millisecond timestamp,
                                    // then moved to the requested casing.
                                    var oldDirPath = f.FullName + "_temp_" + TimeHelper.GetMillisecondTime();
                                    //重命名
                                    Directory.Move(f.FullName, oldDirPath);
                                    //目录移动
                                    Directory.Move(oldDirPath, Dir.FullName);
                                    break;
                                }
                            }
                        }
                    }

                    // An existing folder reports success whether or not strict mode renamed
                    // anything.
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any I/O or permission failure, including one in the rename steps, is logged and
                // returned as false instead of thrown.
                LogHelper.Exception(TAG, nameof(DetectAndCreateDir), e);
            }
            return false;
        }
    }
}
