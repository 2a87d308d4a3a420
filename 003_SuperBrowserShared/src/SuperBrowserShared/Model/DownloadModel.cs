using Newtonsoft.Json.Linq;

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
}
