/*
 * Passes Warn, Exception and Error records to the app handler's NotifyPrintLog, then appends each
 * as a JSON line to a per-user log file. Warn and Exception records go through the shared buffer
 * sLogInfoList, which a background loop drains every three seconds; Error records are written at
 * once on the caller's thread. Records are grouped by user id and day before writing. Every file
 * access takes the per-path lock from sFileLockMap, which PackLogFilePath also takes while zipping
 * the log folder. The first batch write also starts a one-time cleanup of old log folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace SuperBrowserCommonShared.Helpers
{
    public static class LogHelper
    {
        /// <summary>
        /// Records not yet written, also used as their own lock; a record leaves only once a batch
        /// containing it has been written.
        /// </summary>
        private static readonly List<LogInfo> sLogInfoList = new List<LogInfo>();

        /// <summary>
        /// One lock object per exact path string, created on demand by GetFlieLock and never
        /// removed.
        /// </summary>
        private static readonly Dictionary<string, object> sFileLockMap =
            new Dictionary<string, object>();

        private static bool isClearOldLog;

        public static void Info(string tag, string action, string msg, string browserId = null)
        {
        }

        public static void Warn(string tag, string action, Exception ex, string browserId = null)
        {
            Warn(tag, action, ex?.ToString(), browserId);
        }

        public static void Warn(string tag, string action, string msg, string browserId = null)
        {
            AddLogInfo(new LogInfo("Warn", tag, action, msg, browserId));
        }

        public static void Exception(string tag, string action, Exception ex,
            string browserId = null)
        {
            Exception(tag, action, ex?.ToString(), browserId);
        }

        public static void Exception(string tag, string action, string msg, string browserId = null)
        {
            AddLogInfo(new LogInfo("Exception", tag, action, msg, browserId));
        }

        public static void Error(string tag, string action, Exception ex,
            bool isTask = false)
        {
            Error(tag, action, ex.ToString(), ex, isTask);
        }

        /// <summary>
        /// Writes this one record straight to disk on the calling thread, with no buffer and no
        /// retry; any failure is swallowed.
        /// </summary>
        public  static void Error(string tag, string action, string msg,
            Exception ex = null, bool isTask = false)
        {
            try
            {
                var logInfo = new LogInfo("Error", tag, action, msg, null, ex, isTask);
                var logInfos = new List<LogInfo> {logInfo};
                var hander = AppHanderHolder.Hander;
                hander?.NotifyPrintLog(logInfo);
                SaveLogList(logInfos);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Notifies the handler and buffers the record. Only the add that brings the buffer to one
        /// entry starts the flush loop; later adds rely on that loop to pick up their records.
        /// </summary>
        private static void AddLogInfo(LogInfo logInfo)
        {
            if (logInfo == null) return;
            try
            {
                var hander = AppHanderHolder.Hander;
                hander?.NotifyPrintLog(logInfo);
                lock (sLogInfoList)
                {
                    sLogInfoList.Add(logInfo);
                    if (sLogInfoList.Count > 1) return;
                }

                TaskHelpers.RunLong(() =>
                {
                    var exitDelayCountDown = 0;
                    while (true)
                    {
                        // A missing handler counts as exit. The loop stops on the sixth
                        // consecutive pass that sees exit, so it makes up to five more write
                        // attempts, and any pass without exit resets the count.
                        var isAppExit = AppHanderHolder.Hander?.IsAppExit ?? true;
                        if (isAppExit)
                        {
                            exitDelayCountDown++;
                            if (exitDelayCountDown > 5) break;
                        }
                        else
                        {
                            exitDelayCountDown = 0;
                        }

                        var sendList = new List<LogInfo>();
                        lock (sLogInfoList)
                        {
                            // Keeps only the newest 1000 records; for example, 1200 buffered drops
                            // the first 200. The loop writes from a copy so the lock is not held
                            // during file I/O.
                            if (sLogInfoList.Count > 1000)
                                sLogInfoList.RemoveRange(0, sLogInfoList.Count - 1000);
                            sendList.AddRange(sLogInfoList);
                        }

                        var saveSend = SaveLogList(sendList);
                        System.Threading.Thread.Sleep(3 * 1000);
                        // When nothing was written, the whole buffer is tried again after the
                        // sleep.
                        if (saveSend.Count <= 0) continue;
                        lock (sLogInfoList)
                        {
                            foreach (var savedLogInfo in saveSend)
                            {
                                // LogInfo does not override Equals, so Remove matches the written
                                // instances by reference, and records added since the copy stay.
                                // Once the buffer is empty the loop ends, and the next add starts
                                // a new one.
                                sLogInfoList.Remove(savedLogInfo);
                            }

                            if (sLogInfoList.Count == 0) break;
                        }
                    }
                });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Zips every file under LogPath into PackLogFile.zip in TempLogPath and returns that path.
        /// It returns null when there is no handler, folder or file. The lock on the zip path keeps
        /// two callers from building it at once.
        /// </summary>
        public static string PackLogFilePath()
        {
            if (AppHanderHolder.Hander == null) return null;
            var destFilePath = Path.Combine(AppHanderHolder.Hander.TempLogPath,
                "PackLogFile.zip");
            lock (GetFlieLock(destFilePath))
            {
                var sourceDir = AppHanderHolder.Hander.LogPath;

                if (Directory.Exists(sourceDir))
                {
                    var sourceParent = Directory.GetParent(sourceDir).ToString();
                    var list = new List<string>();
                    FileHelpers.FindAllFileInPath(sourceDir, list);
                    if (list.Count > 0)
                    {
                        using (var zip = new Ionic.Zip.ZipFile(Encoding.UTF8))
                        {
                            foreach (var absolutePath in list)
                            {
                                // Entry names are relative to LogPath's parent, so they begin with
                                // the log folder's own name.
                                var relativePath = absolutePath.Substring(sourceParent.Length)
                                    .Trim(Path.DirectorySeparatorChar);
                                // Reading under the path lock keeps a concurrent append to the
                                // same path string from being read half-written.
                                lock (GetFlieLock(absolutePath))
                                {
                                    zip.AddEntry(relativePath,
                                        File.ReadAllBytes(absolutePath));
                                }
                            }

                            if (zip.Count > 0)
                            {
                                if (File.Exists(destFilePath))
                                    File.Delete(destFilePath);
                                zip.Save(destFilePath);
                                return destFilePath;
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Reduces a time string to yyyy-MM-dd so records from one day share a key; text that does
        /// not parse comes back unchanged.
        /// </summary>
        private static string Parse(string time)
        {
            try
            {
                var date = DateTime.Parse(time);
                return date.ToString("yyyy-MM-dd");
            }
            catch (Exception e)
            {
                // ignored
            }

            return time;
        }

        /// <summary>
        /// Groups records by user id and day and returns only the records of groups that
        /// BatchSaveLogInfo wrote. An exception returns an empty list, so the caller keeps and
        /// retries everything.
        /// </summary>
        private static List<LogInfo> SaveLogList(List<LogInfo> saveLogList)
        {
            try
            {
                var userIdLogMap = new Dictionary<string, List<LogInfo>>();
                foreach (var logInfo in saveLogList)
                {
                    // Info records are never written.
                    if (logInfo.type == "Info") continue;
                    List<LogInfo> userLogList = null;
                    // The key is userId + "_" + day; for example, user U on day D gives U_D, and a
                    // null userId gives _D.
                    var key = logInfo.userId + "_" + Parse(logInfo.time);
                    if (userIdLogMap.ContainsKey(key))
                        userLogList = userIdLogMap[key];
                    else
                    {
                        userLogList = new List<LogInfo>();
                        userIdLogMap.Add(key, userLogList);
                    }

                    userLogList.Add(logInfo);
                }

                var sendedLogInfo = new List<LogInfo>();
                foreach (var userLogList in userIdLogMap.Values)
                {
                    var savaResult = BatchSaveLogInfo(userLogList);
                    if (savaResult) sendedLogInfo.AddRange(userLogList);
                }

                return sendedLogInfo;
            }
            catch (Exception e)
            {
                return new List<LogInfo>();
            }
        }

        /// <summary>
        /// When isInit is set, puts a Warn record holding the machine info as compact JSON at the
        /// front of the batch.
        /// </summary>
        private static void AddMachineInfo(List<LogInfo> saveLogList, bool isInit)
        {
            if (isInit)
            {
                var machineInfo = SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetMachineInfo();
                saveLogList.Insert(0,
                    new LogInfo("Warn", "MachineInfo", "MachineInfo",
                        JsonConvert.SerializeObject(machineInfo,Formatting.None)));
            }
        }

        private static void ClearOldLog()
        {
            // The flag is set only once a handler exists, so calls made before that try again
            // later.
            if (isClearOldLog) return;
            var hander = AppHanderHolder.Hander;
            if (hander == null) return;
            isClearOldLog = true;
            TaskHelpers.RunLong(() =>
            {
                try
                {
                    // Removes every folder under LogPathRoot that is not named after the current
                    // version code.
                    var logRootDirs = new DirectoryInfo(AppHanderHolder.Hander.LogPathRoot).GetDirectories();
                    var versionCode = SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetVersionCode();
                    foreach (var dir in logRootDirs)
                    {
                        if (dir.Name != versionCode)
                        {
                            dir.Delete(true);
                        }
                    }


                    var logPath = new DirectoryInfo(AppHanderHolder.Hander.LogPath);
                    var logDirs = logPath.GetDirectories();
                    // Removes day folders under LogPath older than 3 * 24 * 60 * 60 = 259200
                    // seconds. A folder name that DateTime.Parse rejects throws, and the catch
                    // then skips the remaining folders.
                    foreach (var dir in logDirs)
                    {
                        //保留3天的log
                        if (TimeHelper.GetTime() - TimeHelper.GetTime(DateTime.Parse(dir.Name)) >
                            3 * 24 * 60 * 60)
                            dir.Delete(true);
                    }
                }
                catch (Exception e)
                {
                    //ignored
                }
            });
        }

        /// <summary>
        /// Appends a group to the file log in GetClientLogPath(userId), using its first record's
        /// userId. Returns false for an empty list, no handler or any I/O error.
        /// </summary>
        private static bool BatchSaveLogInfo(List<LogInfo> saveLogList)
        {
            if (saveLogList == null || saveLogList.Count == 0) return false;
            var hander = AppHanderHolder.Hander;
            if (hander == null) return false;
            try
            {
                ClearOldLog();
                var first = saveLogList[0];
                var logPath = Path.Combine(hander.GetClientLogPath(first.userId),
                    "log");
                lock (GetFlieLock(logPath))
                {
                    // The existence check runs under the file lock and before Append mode creates
                    // the file, so only the batch that creates it gets the machine info at its
                    // head.
                    AddMachineInfo(saveLogList, !File.Exists(logPath));
                    using FileStream stream = new FileStream(logPath, FileMode.Append,
                        FileAccess.Write);
                    foreach (var logInfo in saveLogList)
                    {
                        var bytes = Encoding.UTF8.GetBytes(logInfo.ToString());
                        stream.Write(bytes, 0, bytes.Length);
                    }

                    stream.Close();
                    stream.Dispose();
                }

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                //   ignored
            }

            return false;
        }

        /// <summary>
        /// Returns the same object for the same path string, creating it on first use; two
        /// spellings of one file get different locks.
        /// </summary>
        private static object GetFlieLock(string filePath)
        {
            lock (sFileLockMap)
            {
                object fileLock = null;
                if (sFileLockMap.ContainsKey(filePath))
                    fileLock = sFileLockMap[filePath];
                else
                {
                    fileLock = new object();
                    sFileLockMap.Add(filePath, fileLock);
                }

                return fileLock;
            }
        }
    }
}
