/*
 * Builds folders of known size and age under the app data folder, runs both of
 * AutoClearDataModel's clearings, and checks which folders survive. Entry makes each folder hold
 * one sparse file, so the sizes take no real disk space, and it sets the times back. NewProcess
 * resets a private static flag by reflection so that each clearing runs again in this process.
 */
using System;
using System.IO;
using System.Reflection;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>AutoClearDataModel: the browsers' user data and the download cache kept under their limits.</summary>
    [Collection ("App")]
    public class AutoClearTests
    {
        public AutoClearTests (AppParts app) { }

        /// <summary>A folder holding one sparse file of that size, last written that many days ago.</summary>
        static string Entry (string parent, string name, long size, int daysAgo)
        {
            var dir = Directory.CreateDirectory (Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, parent, name)).FullName;
            var file = Path.Combine (dir, "data");
            using (var stream = File.Create (file))
                stream.SetLength (size);
            File.SetLastWriteTime (file, DateTime.Now.AddDays (-daysAgo));
            // The folder's time is set after the file is written, because creating the file inside
            // would have moved the folder's time back to now.
            Directory.SetLastWriteTime (dir, DateTime.Now.AddDays (-daysAgo));
            return dir;
        }

        /// <summary>Each clearing runs once per process; a test stands for a new one.</summary>
        static void NewProcess (string flag) =>
            typeof (AutoClearDataModel).GetField (flag, BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);

        const long MiB = 1024 * 1024;

        [Fact]
        public void UserDataAndTheDownloadCacheAreTrimmedOldestFirstSparingTheBrowserInUse ()
        {
            // The user data totals 270 MiB: 150 in use, 100 in the oldest folder and 20 in the
            // older one. Only clear-oldest is expected to go, and clear-in-use survives even
            // though, at three days, it is dated earliest.
            var inUse = Entry ("user_data", "clear-in-use", 150 * MiB, 3);
            var oldest = Entry ("user_data", "clear-oldest", 100 * MiB, 2);
            var older = Entry ("user_data", "clear-older", 20 * MiB, 1);
            var cacheOld = Entry ("TempDownloadCache", "old", 30 * MiB, 1);
            var cacheNew = Entry ("TempDownloadCache", "new", 30 * MiB, 0);
            try {
                NewProcess ("IsDoAutoClearBrowserUserData");
                AutoClearDataModel.AutoClearBrowserUserData ("clear-in-use");
                NewProcess ("IsDoAutoClearTempDownloadCache");
                AutoClearDataModel.AutoClearTempDownloadCache ();

                // The clearing finishes in the background, so the test polls until both expected
                // folders are gone.
                ServerApiTests.WaitFor (() => !Directory.Exists (oldest) && !Directory.Exists (cacheOld));
                Assert.True (Directory.Exists (inUse));
                Assert.True (Directory.Exists (older));
                Assert.True (Directory.Exists (cacheNew));
            } finally {
                foreach (var dir in new [] { inUse, oldest, older, cacheOld, cacheNew })
                    if (Directory.Exists (dir))
                        Directory.Delete (dir, true);
            }
        }
    }
}
