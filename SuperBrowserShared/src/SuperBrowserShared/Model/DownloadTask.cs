namespace SuperBrowserShared.Model
{
    /// <summary>One download, as its observers are told of it.</summary>
    public class DownloadTask
    {
        public DownloadStatus Status { get; set; } = DownloadStatus.WAITING;
    }
}
