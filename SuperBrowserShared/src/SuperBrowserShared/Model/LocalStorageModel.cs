using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Model
{
    /// <summary>
    /// Text values kept by key, one file each, in two stores apart: the app's settings (the
    /// default) and its data (isSetting false: the HTTP response cache and the saved browser
    /// state). The files lie in FilePathConfig.AsyncStoragePath.
    /// </summary>
    public static class LocalStorageModel
    {
        private static readonly string TAG = "LocalStorageModel";
        private static readonly object sAsyncLock = new object();
        private static Task sLastAsyncSet = Task.CompletedTask;

        private static string GetFilePath(string key, bool isSetting)
        {
            var dir = Path.Combine(FilePathConfig.AsyncStoragePath, isSetting ? "Setting" : "Data");
            Directory.CreateDirectory(dir);
            // Keys are free text (a request key can be a whole URL), so the file is named by its hash.
            return Path.Combine(dir, SecurityHelper.GetMD5(key, Encoding.UTF8));
        }

        /// <summary>The value, or null when none is kept under the key.</summary>
        public static string GetLocalStorage(string key, bool isSetting = true)
        {
            var path = GetFilePath(key, isSetting);
            lock (LockHelpers.GetKeyValueLock("LocalStorage:" + path))
            {
                return FileHelpers.GetFileToString(path);
            }
        }

        /// <summary>Keeps the value under the key; a null value deletes the key.</summary>
        public static void SetLocalStorage(string key, string value, bool isSetting = true)
        {
            var path = GetFilePath(key, isSetting);
            lock (LockHelpers.GetKeyValueLock("LocalStorage:" + path))
            {
                if (value == null)
                {
                    File.Delete(path);
                    return;
                }
                FileHelpers.SaveStrToFile(value, path);
            }
        }

        /// <summary>SetLocalStorage in the background; the writes are done in the order they were asked for.</summary>
        public static void AsyncSetLocalStorage(string key, string value, bool isSetting = true)
        {
            lock (sAsyncLock)
            {
                sLastAsyncSet = sLastAsyncSet.ContinueWith(_ =>
                {
                    try
                    {
                        SetLocalStorage(key, value, isSetting);
                    }
                    catch (Exception e)
                    {
                        LogHelper.Exception(TAG, "AsyncSetLocalStorage", e);
                    }
                }, TaskScheduler.Default);
            }
        }
    }
}
