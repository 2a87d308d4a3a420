using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Views;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The app on the Android stand-in, started once per test run as the launcher starts it
    /// (AndroidApp's OnCreate, then the launch intent: the first run's splash screen runs Init),
    /// and the screen as the user sees it.
    /// </summary>
    static class Device
    {
        static bool started;

        public static void Start ()
        {
            lock (typeof (Device)) {
                if (started)
                    return;
                started = true;
                ActivityThread.RunOnMainSync (() => {
                    AndroidApp.This.OnCreate ();
                    AndroidApp.This.StartActivity (AndroidApp.This.PackageManager.GetLaunchIntentForPackage (AndroidApp.This.PackageName));
                });
                ServerApiTests.WaitFor (() => AndroidApp.IsInited);
                ServerApiTests.WaitFor (() => !(Top () is SplashActivity));
                // The splash screen stores the first run's flag in the background.
                ServerApiTests.WaitFor (() => LocalStorageModel.GetLocalStorage ("IsFirstRun") == "1");
            }
        }

        /// <summary>The screen shown once the main thread is idle.</summary>
        public static Activity Top ()
        {
            ActivityThread.WaitForIdle ();
            return ActivityThread.TopActivity;
        }

        public static T WaitFor<T> () where T : Activity
        {
            for (var until = DateTime.Now.AddSeconds (10); !(Top () is T); Thread.Sleep (50))
                Assert.True (DateTime.Now < until, "no " + typeof (T).Name + ": the screens are " + string.Join (", ", ActivityThread.Activities));
            return (T) Top ();
        }

        public static V View<V> (int id) where V : View => (V) Top ().FindViewById (id);

        public static void Tap (int id) => Tap (Top ().FindViewById (id));

        public static void Tap (View view)
        {
            Assert.NotNull (view);
            ActivityThread.RunOnMainSync (() => Assert.True (view.PerformClick ()));
            ActivityThread.WaitForIdle ();
        }

        /// <summary>Closes every screen, on a device past its first run (no permission prompts).</summary>
        public static void Clear ()
        {
            ActivityThread.RunOnMainSync (() => {
                foreach (var activity in ActivityThread.Activities.Reverse ())
                    activity.Finish ();
            });
            ServerApiTests.WaitFor (() => ActivityThread.Activities.Count == 0);
            LocalStorageModel.SetLocalStorage ("IsFirstRun", "0");
        }

        public static void SignIn (string username = "admin", string password = "admin123")
            => Assert.Equal (0, UserModel.Login (new JObject { ["username"] = username, ["password"] = password }).Value<int> ("ret"));

        public static void SignOut ()
        {
            if (UserModel.IsLogin)
                UserModel.Logout ("logout", null, false);
        }

        /// <summary>An APK of the package as the stand-in's installer reads it (a zip holding its manifest as text).</summary>
        public static string Apk (string package, string versionName = "1.0.0", string versionType = "1")
        {
            var path = System.IO.Path.Combine (System.IO.Path.GetTempPath (), package + "-" + Guid.NewGuid ().ToString ("N") + ".apk");
            using (var zip = System.IO.Compression.ZipFile.Open (path, System.IO.Compression.ZipArchiveMode.Create))
            using (var writer = new System.IO.StreamWriter (zip.CreateEntry ("AndroidManifest.xml").Open ()))
                writer.Write ("<manifest xmlns:android='http://schemas.android.com/apk/res/android' package='" + package + "' android:versionCode='1' android:versionName='" + versionName
                    + "'><application><meta-data android:name='VERSION_NAME' android:value='" + versionName + "'/><meta-data android:name='VERSION_TYPE' android:value='" + versionType + "'/></application></manifest>");
            return path;
        }

        /// <summary>Whether this process holds a file under the folder open (its links in /proc/self/fd).</summary>
        public static bool HoldsOpen (string folder) => System.IO.Directory.GetFiles ("/proc/self/fd").Any (fd => {
            try {
                return new System.IO.FileInfo (fd).LinkTarget?.StartsWith (folder) == true;
            } catch (Exception) {
                return false;
            }
        });

        /// <summary>Waits a moment for the app's background work.</summary>
        public static void Settle (int millis = 300)
        {
            Thread.Sleep (millis);
            ActivityThread.WaitForIdle ();
        }
    }
}
