/*
 * Checks the client log that LogHelper writes, one JSON object per line, under the current user's
 * client log folder. An error is on disk as soon as the call returns, while a warning is queued
 * and shows up later. The first write also starts clearing old log folders. The AppParts fixture
 * supplies the log paths and the old folders that clearing should remove.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>LogHelper: the client log, its pack and the clearing of old logs.</summary>
    [Collection ("App")]
    public class LogHelperTests
    {
        readonly AppParts app;

        public LogHelperTests (AppParts app) { this.app = app; }

        /// <summary>
        /// Polls up to 100 times with a 100 ms sleep, about ten seconds in all. It then checks once
        /// more, so a timeout fails the assert instead of passing silently.
        /// </summary>
        static void WaitUntil (Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition (); i++)
                Thread.Sleep (100);
            Assert.True (condition ());
        }

        /// <summary>
        /// Opens the file with FileShare.ReadWrite because the logger may still hold it open. Empty
        /// entries are dropped, so a trailing newline adds no line.
        /// </summary>
        static string [] LogLines (string path)
        {
            using (var stream = new FileStream (path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader (stream).ReadToEnd ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AnErrorAndAQueuedWarningEndUpAsJsonLinesInTheClientLogAndItsPack ()
        {
            // Each message is made unique with a Guid, so lines from other tests or earlier runs
            // cannot match.
            var error = "error " + Guid.NewGuid ();
            var warning = "warning " + Guid.NewGuid ();
            var logFile = Path.Combine (app.Log.GetClientLogPath (UserModel.UserId), "log");

            LogHelper.Error ("Tests", "Write", error);
            // No wait is needed here: the error must already be in the file when LogHelper.Error
            // returns.
            Assert.Contains (LogLines (logFile), line => JObject.Parse (line).Value<string> ("msg") == error);

            LogHelper.Warn ("Tests", "Write", warning);
            WaitUntil (() => LogLines (logFile).Any (line => line.Contains (warning)));
            var lines = LogLines (logFile).Select (JObject.Parse).ToList ();
            // The first line of the file is the MachineInfo record, written ahead of any message.
            Assert.Equal ("MachineInfo", lines [0].Value<string> ("tag"));
            Assert.Equal ("Error", lines.Single (l => l.Value<string> ("msg") == error).Value<string> ("type"));
            Assert.Equal ("Warn", lines.Single (l => l.Value<string> ("msg") == warning).Value<string> ("type"));

            // The first write also starts the clearing of old logs, which removes LogFiles/Temp; let it finish.
            WaitUntil (() => !Directory.Exists (app.OldVersionDir));
            var pack = LogHelper.PackLogFilePath ();
            using (var zip = ZipFile.Read (pack)) {
                // Entry names are normalized from backslashes to slashes before matching. A user
                // who is not signed in has the folder name unlogin.
                var entry = zip.Entries.Single (e => e.FileName.Replace ('\\', '/').EndsWith ("/Client/" + (UserModel.UserId ?? "unlogin") + "/log"));
                var packed = new StreamReader (entry.OpenReader ()).ReadToEnd ();
                Assert.Contains (error, packed);
                Assert.Contains (warning, packed);
            }
        }

        [Fact]
        public void TheFirstWriteClearsOtherVersionsAndDateFoldersOlderThanThreeDaysButKeepsToday ()
        {
            LogHelper.Error ("Tests", "Clear", "start the clearing");

            WaitUntil (() => !Directory.Exists (app.OldVersionDir) && !Directory.Exists (app.OldDateDir));
            // Clearing keeps today's folder, named in yyyy-MM-dd form, while it removes older date
            // folders.
            Assert.True (Directory.Exists (Path.Combine (app.Log.LogPath, DateTime.Now.ToString ("yyyy-MM-dd"))));
        }
    }
}
