using System;
using System.IO;
using System.Reflection;
using Android.Runtime;
using SuperBrowser.App;
using SuperBrowser.Helper;
using SuperBrowserCommonShared;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Global;
using SuperBrowserShared.IPC;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>Test classes that use the app's static parts (storage, logs, the plugin channel) run one at a time.</summary>
    [CollectionDefinition ("App")]
    public class AppCollection : ICollectionFixture<AppParts> { }

    /// <summary>
    /// The app started as Android starts it (Device.Start), on a data folder of its own that holds
    /// logs an earlier run left: a folder of an older version and a date folder five days old.
    /// </summary>
    public class AppParts : IDisposable
    {
        readonly string dataDir = Path.Combine (Path.GetTempPath (), "sb-tests-" + Guid.NewGuid ().ToString ("N"));

        public AppParts ()
        {
            Environment.SetEnvironmentVariable ("ANDROID_DATA_DIR", dataDir);
            // Android creates the app's Application first.
            Activator.CreateInstance (typeof (AndroidApp), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object [] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
            CommonNativeIMP.Init (null, new SysInfoHelper (), null, null);
            var logs = new AppHander ();
            OldVersionDir = Directory.CreateDirectory (Path.Combine (logs.LogPathRoot, "0")).FullName;
            OldDateDir = Directory.CreateDirectory (Path.Combine (logs.LogPath, DateTime.Now.AddDays (-5).ToString ("yyyy-MM-dd"))).FullName;
            Device.Start ();
            Log = AppHanderHolder.Hander;
        }

        public IAppHander Log { get; }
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
}
