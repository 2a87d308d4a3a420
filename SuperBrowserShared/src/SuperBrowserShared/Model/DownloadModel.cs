using System;
using System.IO;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Model
{
    /// <summary>
    /// FAILURE is -1 and there is no 0 member, so default(DownloadStatus) matches no named status.
    /// </summary>
    public enum DownloadStatus
    {
        FAILURE = -1,
        WAITING = 1,
        DOWNLOADING = 2,
        FINISHED = 3,
        CANCEL = 4
    }

    public interface IDownloadObserver
    {
        void OnDownloadStatusChange(DownloadTask task);

        void OnDownloadProgressChange(DownloadTask task);
    }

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
