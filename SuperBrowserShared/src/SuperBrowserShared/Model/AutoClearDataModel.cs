/*
 * Frees disk space by deleting entries directly inside a directory once the directory's total size
 * reaches a limit. AutoClearCacheData does the shared work: it checks the size, orders the entries
 * by the text form of a write time, and hands each one to a delete callback from the caller until
 * the size falls below the limit. The two public entry points run it on a long-running background
 * task. One cleans user data at 256 MB, skips the current browser and locks per browser while
 * deleting; the other cleans the temporary download cache at 50 MB.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Model
{
    public class AutoClearDataModel
    {
        private static readonly string TAG = "AutoClearCacheData";

        /**
         * 自动清理 缓存子文件夹到最大的数值
         */
        public static void AutoClearCacheData(string path, long maxSize, string filtration, Action<string, string> deleletAction)
        {
            // Any failure before the per-entry loop, such as a missing directory, is logged and
            // ends the call without deleting anything.
            try
            {
                // A size below maxSize returns at once, so cleanup starts only when the size is
                // equal to or above the limit.
                if (FileHelpers.GetFileSize(path) < maxSize)
                {
                    return;
                }

                FileSystemInfo[] fileSystemInfos = new DirectoryInfo(path).GetFileSystemInfos();
                List<string> filelist = new List<string>();
                foreach (FileSystemInfo fileSystemInfo in fileSystemInfos)
                {
                    DateTime fileWriteTime = FileHelpers.GetNewFileWriteTime(fileSystemInfo.FullName);
                    // Each key is the time text, then "<@>", then the entry name. Sorting these
                    // strings orders entries by the time text first and by name only on ties.
                    filelist.Add(TimeHelper.GetTime(fileWriteTime) + "<@>" + fileSystemInfo.Name);
                }

                filelist.Sort();
                foreach (string fileData in filelist)
                {
                    try
                    {
                        String[] split = fileData.Split(new[] { "<@>" }, StringSplitOptions.None);
                        // The name is taken from the last segment, so the time prefix is dropped
                        // even if it contains text that looks like a name.
                        String fileName = split[split.Length - 1];
                        String filePath = Path.Combine(path, fileName);
                        // A null filtration never equals a name, so every entry can be deleted; a
                        // non-null value protects the one entry with exactly that name.
                        if (filtration == fileName)
                        {
                            continue;
                        }

                        // Entries that can't be read are left in place, and the loop moves on to
                        // the next one.
                        if (!FileHelpers.CanReadDir(filePath))
                        {
                            //通过读写锁还无法清理的文件，跳过不清理. 
                            continue;
                        }

                        deleletAction(fileName, filePath);

                        // The size is measured again after each deletion, and the loop stops as
                        // soon as it is strictly below maxSize. For example, with a 50 MB limit
                        // and a 60 MB folder, deleting a 12 MB entry leaves 48 MB, and the loop
                        // stops.
                        if (maxSize > FileHelpers.GetFileSize(path))
                        {
                            break;
                        }
                    }
                    catch (Exception e)
                    {
                        // An error on one entry is logged with its key, and the remaining entries
                        // are still tried.
                        LogHelper.Warn(TAG, "AutoClearCacheData=" + fileData, e.ToString(), null);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Warn(TAG, "AutoClearCacheData", e.ToString(), null);
            }
        }

        private static readonly object sAutoClearBrowserUserDataLock = new object();
        /// <summary>
        /// 自动清理用户数据
        /// </summary>
        private static bool IsDoAutoClearBrowserUserData = false;
        /// <summary>
        /// The flag is private and only ever set to true, so once one run has started, later calls
        /// in the same process do nothing.
        /// </summary>
        public static void AutoClearBrowserUserData(string curBrowserId)
        {
            // This unlocked check is only a quick exit; the check under the lock below is the one
            // that keeps two queued tasks from both running.
            if (IsDoAutoClearBrowserUserData)
            {
                return;
            }

            TaskHelpers.RunLong(() =>
            {
                lock (sAutoClearBrowserUserDataLock)
                {
                    if (IsDoAutoClearBrowserUserData)
                    {
                        return;
                    }
                    IsDoAutoClearBrowserUserData = true;
                    AutoClearDataModel.AutoClearCacheData(FilePathConfig.BaseUserDataPath, 256L * 1024 * 1024, curBrowserId, (String fileName, String filePath) =>
                    {
                        // Deletion holds the same per-name lock that GetBrowserLock hands out for
                        // that browser, so it can't overlap other code that holds that lock.
                        lock (LockHelpers.GetBrowserLock(fileName))
                        {
                            // An entry can be a folder or a plain file, so both cases are checked;
                            // a folder is deleted with its contents.
                            if (Directory.Exists(filePath))
                            {
                                Directory.Delete(filePath, true);
                            }
                            if (File.Exists(filePath))
                            {
                                File.Delete(filePath);
                            }
                        }
                    });
                }
            });
        }

        private static readonly object sAutoClearTempDownloadCacheLock = new object();
        /// <summary>
        /// 自动清理临时下载缓存
        /// </summary>
        private static bool IsDoAutoClearTempDownloadCache = false;
        public static void AutoClearTempDownloadCache()
        {
            if (IsDoAutoClearTempDownloadCache)
            {
                return;
            }

            TaskHelpers.RunLong(() =>
            {
                lock (sAutoClearTempDownloadCacheLock)
                {
                    // Unlike the user-data path, the flag isn't checked again here. Tasks queued
                    // before it was set still run, one after another under the lock.
                    IsDoAutoClearTempDownloadCache = true;
                    AutoClearDataModel.AutoClearCacheData(FilePathConfig.TempDownloadCachePath, 50L * 1024 * 1024, null, (String fileName, String filePath) =>
                    {
                        if (Directory.Exists(filePath))
                        {
                            Directory.Delete(filePath, true);
                        }
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    });
                }
            });
        }
    }
}
