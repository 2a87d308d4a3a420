/*
 * Runs the app end to end in two ways. In the first, separate launcher processes share one fresh
 * data folder, and the test reads the screens they print line by line. In the second, this process
 * sends the foreground notification's content intent. Launcher starts the launcher with dotnet and
 * passes the data folder and the BackEnd's port through environment variables; Until reads its
 * output and Type writes commands to its input. The first-run test runs two launchers in turn on
 * the same folder, so the second sees what the first saved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using SuperBrowser.App;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The app's start: the launcher (stubs/Launcher) in a process of its own on a data folder
    /// of its own, as a device starts the installed app; and the foreground notification that
    /// brings the app back.
    /// </summary>
    [Collection ("App")]
    public class AppLaunchTests : IClassFixture<BackEnd>
    {
        readonly BackEnd backEnd;

        public AppLaunchTests (AppParts app, BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        /// <summary>The launcher, driven as a user at its prompt: each step waits for a screen, then types a command.</summary>
        sealed class Launcher : IDisposable
        {
            readonly Process process;

            public Launcher (string dataDir, int serverPort)
            {
                // The launcher's build output is found by replacing the tests' folder with the
                // launcher's in this assembly's own path, so it relies on both projects building
                // to matching folder layouts.
                var dll = Path.Combine (AppContext.BaseDirectory.Replace (Path.Combine ("tests", "SuperBrowser.Tests"), Path.Combine ("stubs", "Launcher")), "SuperBrowser.Launcher.dll");
                // Standard input and output are redirected so Type can send commands and Until can
                // read the printed screens; that redirection needs UseShellExecute set to false.
                var info = new ProcessStartInfo ("dotnet") { ArgumentList = { dll }, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                info.Environment ["ANDROID_DATA_DIR"] = dataDir;
                info.Environment ["SUPERBROWSER_SERVER"] = "http://127.0.0.1:" + serverPort + "/";
                process = Process.Start (info);
            }

            /// <summary>The output up to the first line that matches.</summary>
            public async Task<string> Until (string pattern)
            {
                var seen = "";
                while (true) {
                    // Each line is awaited for at most 60 seconds; a stall raises a
                    // TimeoutException instead of hanging the test run.
                    var line = await process.StandardOutput.ReadLineAsync ().WaitAsync (TimeSpan.FromSeconds (60));
                    // A null line means the output has ended, so the launcher has exited; the
                    // failure message carries everything read so far.
                    Assert.True (line != null, "the launcher ended:\n" + seen);
                    seen += line + "\n";
                    if (Regex.IsMatch (line, pattern))
                        return seen;
                }
            }

            public void Type (string command) => process.StandardInput.WriteLine (command);

            public int Quit ()
            {
                Type ("quit");
                // The launcher gets 30 seconds to exit after the quit command; the exit code is
                // returned so callers can assert it is 0.
                Assert.True (process.WaitForExit (30000));
                return process.ExitCode;
            }

            public void Dispose ()
            {
                // Kill with true also ends the launcher's child processes, so a failed test leaves
                // none of them running.
                if (!process.HasExited)
                    process.Kill (true);
                process.Dispose ();
            }
        }

        [Fact]
        public async Task TheFirstRunShowsTheGuideAndALaterRunStartsAtOnceWithoutIt ()
        {
            var dataDir = Path.Combine (Path.GetTempPath (), "sb-launch-" + Guid.NewGuid ().ToString ("N"));
            try {
                using (var first = new Launcher (dataDir, backEnd.Port)) {
                    // The pattern allows an optional "> " prompt before the screen header; the
                    // title line is searched in both outputs joined, since it is read by the
                    // second Until.
                    Assert.Contains ("txt_maintitle TextView \"移动办公\"", await first.Until ("^(> )?== GuideActivity") + await first.Until ("txt_maintitle"));
                    first.Type ("back");
                    await first.Until ("^(> )?== LoginActivity");
                    await first.Until ("common_webview CommonWebView page http://127.0.0.1:" + backEnd.Port + "/admin/index.html#/login$");
                    Assert.Equal (0, first.Quit ());
                }
                // The first run's flag must be saved in the Essentials preferences file under the
                // data folder; Single fails if there is no such file or more than one.
                Assert.Contains ("name=\"FirstRun\"", File.ReadAllText (Directory.GetFiles (dataDir, "*.xamarinessentials.xml", SearchOption.AllDirectories).Single ()));

                using (var later = new Launcher (dataDir, backEnd.Port)) {
                    // The later run may open either screen first; the skip countdown line shows
                    // that the start went on without the guide.
                    Assert.DoesNotContain ("GuideActivity", await later.Until ("^(> )?== (AdvertisementActivity|LoginActivity)") + await later.Until ("AdvertisementCountDown TextView \"跳过 "));
                    Assert.Equal (0, later.Quit ());
                }
            } finally {
                // The data folder is deleted even when an assertion fails; by then both launchers
                // have exited or been killed.
                Directory.Delete (dataDir, true);
            }
        }

        [Fact]
        public void TheForegroundNotificationsTapStartsTheKeepAliveServiceAndTheAppFromItsSplash ()
        {
            Device.Start ();
            Device.Clear ();
            Device.SignOut ();
            SuperBrowserShared.Model.LocalStorageModel.SetLocalStorage ("AdvertisementPage", "");
            // The notification is looked up by the ID the foreground service posts it under; its
            // ToString gives the two strings joined with a dash.
            var notification = NotificationManager.Posted [ForegroundService.NOTIFICATION_ID];
            Assert.Equal (AndroidApp.This.GetString (Resource.String.donwload_start) + " — " + AndroidApp.This.GetString (Resource.String.donwload), notification.ToString ());

            notification.ContentIntent.Send ();

            // Sending the intent must bring the keep-alive service to the foreground and start the
            // app from its splash screen, which leads to login because the user is signed out.
            ServerApiTests.WaitFor (() => ActivityThread.Services.Any (s => s is KeepAliveService) && ActivityThread.Services.First (s => s is KeepAliveService).IsForeground);
            Device.WaitFor<LoginActivity> ();
            Assert.Contains (Context.StartedActivities.ToArray (), i => i.ComponentType == typeof (SplashActivity));

            // The count taken before the second send marks which started activities are new, so
            // Skip checks only those.
            var started = Context.StartedActivities.Count;
            // Sending again while the app is up brings it back without starting another splash
            // screen.
            notification.ContentIntent.Send ();
            Device.Settle ();
            Assert.IsType<LoginActivity> (Device.Top ());
            Assert.DoesNotContain (Context.StartedActivities.Skip (started).ToArray (), i => i.ComponentType == typeof (SplashActivity));
            Device.Clear ();
        }
    }
}
