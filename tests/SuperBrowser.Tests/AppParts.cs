using System;
using System.IO;
using SuperBrowser.Helper;
using SuperBrowserCommonShared;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>Test classes that use the app's static parts (storage, logs, the plugin channel) run one at a time.</summary>
    [CollectionDefinition ("App")]
    public class AppCollection : ICollectionFixture<AppParts> { }

    /// <summary>
    /// The app's parts joined as AndroidApp.Init and SuperBrowserApp do it, on a data folder of
    /// their own that holds logs an earlier run left: a folder of an older version and a date
    /// folder five days old.
    /// </summary>
    public class AppParts : IDisposable
    {
        readonly string dataDir = Path.Combine (Path.GetTempPath (), "sb-tests-" + Guid.NewGuid ().ToString ("N"));

        public AppParts ()
        {
            Environment.SetEnvironmentVariable ("ANDROID_DATA_DIR", dataDir);
            CommonNativeIMP.Init (null, new SysInfoHelper (), null, null);
            TaskHelpers.Init ();
            TimeModel.Init ();

            Log = new LogFolders ();
            OldVersionDir = Directory.CreateDirectory (Path.Combine (Log.LogPathRoot, "0")).FullName;
            OldDateDir = Directory.CreateDirectory (Path.Combine (Log.LogPath, DateTime.Now.AddDays (-5).ToString ("yyyy-MM-dd"))).FullName;
            AppHanderHolder.Init (Log);
        }

        public LogFolders Log { get; }
        public string OldVersionDir { get; }
        public string OldDateDir { get; }

        public void Dispose ()
        {
            PluginWSChannel.Stop ();
            try {
                Directory.Delete (dataDir, true);
            } catch (IOException) {
                // A log flush may still be writing; the folder is a temporary one.
            }
        }
    }

    /// <summary>
    /// Stands where the app's AppHander goes (SuperBrowserApp.cs:51) until it builds (it needs
    /// SuperBrowserApp and FilePathConfig, issue 4): the log folders as FilePathConfig lays them out.
    /// </summary>
    public class LogFolders : IAppHander
    {
        static string Dir (string path) => Directory.CreateDirectory (path).FullName;

        public bool IsAppExit => false;
        public long RuningMSTime => TimeModel.SysTickCount;
        public string LogPathRoot => Dir (Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, "LogFiles"));
        public string LogPath => Dir (Path.Combine (LogPathRoot, CommonNativeIMP.SysInfoHelper.GetVersionCode ()));
        public string TempLogPath => Dir (Path.Combine (LogPathRoot, "Temp"));
        public string UserName => UserModel.UserName;
        public string UserId => UserModel.UserId;
        public string BrowserRunModel => null;
        public void NotifyPrintLog (LogInfo info) { }
        public string GetClientLogPath (string userId) =>
            Dir (Path.Combine (LogPath, DateTime.Now.ToString ("yyyy-MM-dd"), "Client", string.IsNullOrEmpty (userId) ? "unlogin" : userId));
    }
}
