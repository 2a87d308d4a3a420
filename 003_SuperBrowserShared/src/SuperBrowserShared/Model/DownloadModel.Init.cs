using System;
using System.IO;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Model
{
    /// <summary>The app's downloader.</summary>
    public static class DownloadModel
    {
        private static readonly string TAG = "DownloadModel";

        /// <summary>
        /// Deletes the unfinished downloads a former run left in the download folder (where a
        /// file in progress ends in "_download").
        /// </summary>
        public static void Init()
        {
            try
            {
                var dir = FilePathConfig.GetFileDownloadRootPath();
                if (!Directory.Exists(dir))
                {
                    return;
                }
                foreach (var file in Directory.GetFiles(dir, "*_download"))
                {
                    File.Delete(file);
                }
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Init", e);
            }
        }
    }
}
