/*
 * Keeps one browser's profile folder in step with the server, moving it as a base64-encoded zip.
 * GetProfile downloads the archive and extracts it into the folder named by the browser id under
 * FilePathConfig.BaseUserDataPath, or clears selected files when the server sends nothing. It
 * skips the download while IsGetProfile is set and the "First Run" file exists. ProfilePut packs
 * matching files under the Default subfolder and uploads them, and a static lock lets only one
 * upload run at a time across all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;
using SuperBrowserShared.Network;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class BrowserProfileModel : BaseSerializable
    {
        private readonly string browserID;

        /// <summary>
        /// Set after a successful download or a clear; together with the "First Run" file it lets
        /// GetProfile skip later downloads.
        /// </summary>
        public bool IsGetProfile { get; set; }
        private readonly string TAG = "BrowserProfileModel";
        /// <summary>
        /// Static, so uploads from every instance are serialized, not just those for one browser.
        /// </summary>
        private static readonly object sProfilePutLock = new object();

        public BrowserProfileModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BrowserProfileModel(string browserID)
        {
            this.browserID = browserID;
        }

        public bool GetProfile(out string msg)
        {
            msg = "";
            try
            {
                var profileDir = Path.Combine(FilePathConfig.BaseUserDataPath, browserID);

                //已获取 过且数据还存在的话不需要再次获取
                if (!IsGetProfile || !File.Exists(Path.Combine(profileDir, "First Run")))
                {
                    string strBase64File = SSOSServerAPI.ProfileGet(browserID, out string code);
                    // Any code other than "200" leaves IsGetProfile unchanged, so the next call
                    // tries again.
                    if (code.Equals("200"))
                    {
                        if(!string.IsNullOrEmpty(strBase64File)){
                            IsGetProfile = SaveProfileFile(strBase64File);
                        } else {
                            // An empty archive from the server means no stored profile: the local
                            // bookmark, cookie, preference, extension and SBP files are deleted
                            // and the profile counts as fetched.
                            ClearProfile(profileDir);
                            IsGetProfile = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                 // Failure is reported only through msg; the method returns true on every path.
                 msg = e.Message;
                LogHelper.Exception(TAG, "GetProfile", e, browserID);
            }
            return true;//宽容处理
        }

        /// <summary>
        /// 同步数据到云端
        /// </summary>
        /// <returns></returns>
        public bool ProfilePut(int exitedState, string envId)
        {
            string packProfileStr = null;
            // The packing lambda counts as done only when PackProfile returns a string. The delay
            // and count arguments go to TaskHelpers.AutoTryRun, and nothing is uploaded unless it
            // returns true.
            if (TaskHelpers.AutoTryRun(() =>
                                       {
                                           packProfileStr = PackProfile();
                                           return packProfileStr != null;
                                       }, 500, 3))
            {
                Action upload = () =>
                           {lock (sProfilePutLock){DoProfilePut(packProfileStr, envId);}};
                // Exit states 5 and 2 upload on the calling thread, so the call returns only after
                // the upload. Any other state hands the upload to TaskHelpers.Run and returns at
                // once. The upload result is discarded, and the method returns false on every
                // path.
                if (5 == exitedState || (2 == exitedState)){
                    upload();
                } else {
                    TaskHelpers.Run(upload);
                }
            }
            return false;//宽容处理
        }

        private void ClearProfile(string userDataPath)
        {
            // A missing directory makes this a no-op. The files to delete are those
            // FileHelpers.GenProfileFileLists gathers for the listed patterns.
            if (Directory.Exists(userDataPath))
            {
                string[] fileList = { "Bookmarks*", "Cookies*", "*Preferences", "SBP", "*Extension*" };
                List<string> list = new List<string>();
                FileHelpers.GenProfileFileLists(userDataPath, ref list, fileList);

                foreach (var filePath in list)
                {
                    File.Delete(filePath);
                }
            }
        }

        /// <summary>
        /// 打包用户数据
        /// </summary>
        /// <returns></returns>
        private string PackProfile()
        {
            try
            {
                //文件夹过大（导致资源耗尽）时清理下数据
                var profileDir = Path.Combine(FilePathConfig.BaseUserDataPath, browserID);
                // The limit is 256 * 1024 * 1024 = 268,435,456. Above it, the files named by the
                // ClearProfile patterns are deleted before packing.
                if (FileHelpers.GetFileSize(profileDir) > 256 * 1024 * 1024){
                    ClearProfile(profileDir);
                }

                //需要保存的数据
                string[] fileList = { "*.tmp", "*.TMP", "*Cache*", "*Preferences", "Bookmarks*", "Cookies*", 
                    "*Extension*", "History*", "Favicons*", "*Session*", "* Tabs", "Network*", "SBP" };
                List<string> list = new List<string>();
                FileHelpers.GenProfileFileLists(profileDir, ref list, fileList);

                using (ZipFile zip = new ZipFile(Encoding.UTF8)) {
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    foreach (var filePath in list)
                    {
                        try
                        {
                            // Entry names are relative to the profile folder, and only those under
                            // Default are packed. For example, "<profileDir>/Default/Cookies"
                            // becomes entry "Default/Cookies" and is kept, while a top-level "SBP"
                            // gives entry "SBP" and is skipped.
                            var entryName = filePath.Substring(profileDir.Length).Trim(Path.DirectorySeparatorChar);
                            if (entryName.IndexOf($"Default{Path.DirectorySeparatorChar}") != 0)
                            {
                                continue;
                            }
                            //docker上发现文件有变动， 文件写入是异步进行的， 打包完文件更改了导致打包文件reader读取时失败
                            zip.AddEntry(entryName, File.ReadAllBytes(filePath));
                        }
                        catch (Exception e)
                        {
                            //docker 上出现过 profile那些设置文件只读了一半的情况，导致是否正确上传状态判断失败，这时不上传这些配置，这样等下次有配置改动时再次上传
                            LogHelper.Warn(TAG, "PackProfile", e, browserID);
                            // One unreadable file abandons the whole archive, so a half-packed
                            // profile is never returned for upload.
                            return null;
                        }
                    }

                    using (MemoryStream compressFileStream = new MemoryStream()){
                        zip.Save(compressFileStream);
                        // The zip is built in memory and returned as a base64 string, which
                        // DoProfilePut passes to the server unchanged.
                        return Convert.ToBase64String(compressFileStream.ToArray());
                    }
                }
            }
            catch (Exception e){
                LogHelper.Warn(TAG, "PackProfile", e, browserID);
            }
            return null;//宽容处理
        }

        private bool DoProfilePut(string strBase64File, string envId)
        {
            try
            {
                // Success means the reply parses to a JSON object whose "ret" is "0"; any
                // exception is logged and gives false.
                return (JsonConvert.DeserializeObject(SSOSServerAPI.ProfilePut(browserID, envId, strBase64File)) as JObject)?.Value<string>("ret") == "0";
            }
            catch (Exception e){
                LogHelper.Warn(TAG, "DoProfilePut", e, browserID);
            }
            return false;
        }

        /// <summary>
        /// 保存本地数据
        /// </summary>
        /// <param name="strBase64File"></param>
        /// <returns></returns>
        private bool SaveProfileFile(string strBase64File)
        {
            var profileDir = Path.Combine(FilePathConfig.BaseUserDataPath, browserID);
            // Invalid base64 or zip data throws out of this method into GetProfile's catch,
            // leaving IsGetProfile unchanged.
            using (MemoryStream compressFileStream = new MemoryStream(Convert.FromBase64String(strBase64File))){
                ReadOptions op = new ReadOptions { Encoding = Encoding.UTF8 };
                using (ZipFile zip = ZipFile.Read(compressFileStream, op)){
                    foreach (ZipEntry entry in zip)
                    {
                        // Entries that resolve outside the profile folder are logged and skipped;
                        // the rest overwrite existing files.
                        if (!IsInsideDirectory(profileDir, entry.FileName))
                        {
                            LogHelper.Warn(TAG, "SaveProfileFile", new IOException("Entry outside profile directory: " + entry.FileName), browserID);
                            continue;
                        }
                        entry.Extract(profileDir, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            // Returns true whenever extraction finishes, even if entries were skipped.
            return true;
        }

        private static bool IsInsideDirectory(string baseDir, string entryName)
        {
            // Both paths are made absolute and stripped of trailing separators before they are
            // compared. With base "/data/p1", entry "Default/Cookies" gives
            // "/data/p1/Default/Cookies" and passes. Entry "../p10/x" gives "/data/p10/x", which
            // lacks the "/data/p1/" prefix and fails. Entry "." resolves to the base itself and
            // also fails.
            var baseFull = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var target = Path.GetFullPath(Path.Combine(baseFull, entryName)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return target.StartsWith(baseFull + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }
    }
}
