// Stand-in for Xamarin.Essentials (its Android part), on the Android stand-in: Platform (the
// current activity is the host's top one), Preferences (Android's shared preferences file of
// Xamarin.Essentials under the app's data folder), DeviceInfo and DeviceDisplay (the device the
// stand-in plays), Share (the system's share sheet) and Permissions (the manifest and the host's
// answers).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Empty in this stub, unlike Xamarin.Essentials, which registers activity lifecycle
        /// callbacks here to track the current activity; here CurrentActivity reads the host's top
        /// activity instead.
        /// </summary>
        public static void Init (Application application) { }

        public static void Init (Activity activity, Bundle bundle) { }

        public static void OnResume () { }

        /// <summary>
        /// Empty in this stub, unlike Xamarin.Essentials, which uses these results to complete
        /// pending permission requests; this stub has no request method, so nothing waits on them.
        /// </summary>
        public static void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }

        public static Activity CurrentActivity => ActivityThread.TopActivity;

        public static Context AppContext => Application.Context;
    }

    /// <summary>Values kept across runs in shared_prefs/&lt;package&gt;.xamarinessentials.xml, in Android's format.</summary>
    public static class Preferences
    {
        static readonly object sync = new object ();

        static string FilePath => Path.Combine (AppPackage.Folder ("shared_prefs").Path, AppPackage.Name + ".xamarinessentials.xml");

        static XElement Load () => File.Exists (FilePath) ? XDocument.Load (FilePath).Root : new XElement ("map");

        static XElement Find (XElement map, string key) => map.Elements ().FirstOrDefault (e => (string) e.Attribute ("name") == key);

        public static bool ContainsKey (string key)
        {
            lock (sync)
                return Find (Load (), key) != null;
        }

        public static void Remove (string key)
        {
            lock (sync) {
                var map = Load ();
                Find (map, key)?.Remove ();
                map.Save (FilePath);
            }
        }

        public static void Clear ()
        {
            lock (sync)
                new XElement ("map").Save (FilePath);
        }

        static void Put (string key, XElement value)
        {
            lock (sync) {
                var map = Load ();
                Find (map, key)?.Remove ();
                map.Add (value);
                map.Save (FilePath);
            }
        }

        public static void Set (string key, string value)
        {
            if (value == null)
                Remove (key);
            else
                Put (key, new XElement ("string", new XAttribute ("name", key), value));
        }

        public static void Set (string key, bool value) => Put (key, new XElement ("boolean", new XAttribute ("name", key), new XAttribute ("value", value ? "true" : "false")));

        public static void Set (string key, int value) => Put (key, new XElement ("int", new XAttribute ("name", key), new XAttribute ("value", value)));

        public static string Get (string key, string defaultValue)
        {
            lock (sync) {
                var e = Find (Load (), key);
                return e?.Name == "string" ? e.Value : defaultValue;
            }
        }

        public static bool Get (string key, bool defaultValue)
        {
            lock (sync) {
                var e = Find (Load (), key);
                return e?.Name == "boolean" ? (string) e.Attribute ("value") == "true" : defaultValue;
            }
        }

        public static int Get (string key, int defaultValue)
        {
            lock (sync) {
                var e = Find (Load (), key);
                return e?.Name == "int" ? (int) e.Attribute ("value") : defaultValue;
            }
        }
    }

    public readonly struct DevicePlatform
    {
        readonly string name;
        DevicePlatform (string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform ("Android");
        public override string ToString () => name;
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string VersionString => Build.VERSION.Release;

        public static string Model => Build.Model;

        public static string Manufacturer => Build.Manufacturer;
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo (double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo {
            get {
                var metrics = Application.Context.Resources.DisplayMetrics;
                return new DisplayInfo (metrics.WidthPixels, metrics.HeightPixels, metrics.Density);
            }
        }
    }

    public class ShareFile
    {
        public ShareFile (string fullPath) { FullPath = fullPath; }
        public string FullPath { get; }
    }

    public class ShareFileRequest
    {
        public string Title { get; set; }
        public ShareFile File { get; set; }
    }

    /// <summary>The system's share sheet, with the file to send.</summary>
    public static class Share
    {
        public static Task RequestAsync (ShareFileRequest request)
        {
            // Unlike Xamarin.Essentials, which shares a FileProvider content URI with a MIME type
            // and opens a chooser titled with request.Title, this stub puts the raw path string in
            // the stream extra. It sets no type and no chooser, and passes the title as a plain
            // extra.
            var send = new Intent (Intent.ActionSend).PutExtra ("android.intent.extra.STREAM", request.File?.FullPath)
                .PutExtra ("android.intent.extra.TITLE", request.Title).AddFlags (ActivityFlags.NewTask);
            Application.Context.StartActivity (send);
            return Task.CompletedTask;
        }
    }

    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4,
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException (string message) : base (message) { }
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission> () where TPermission : BasePermission, new()
            => new TPermission ().CheckStatusAsync ();

        public static bool IsDeclaredInManifest (string permission) => AppPackage.Permissions.Contains (permission);

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync ();
        }

        /// <summary>Granted when the app holds every permission it names; each must be in the manifest.</summary>
        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime) [] RequiredPermissions => new (string, bool) [0];

            public override Task<PermissionStatus> CheckStatusAsync ()
            {
                foreach (var (permission, _) in RequiredPermissions) {
                    if (!IsDeclaredInManifest (permission))
                        throw new PermissionException ("You need to declare using the permission: `" + permission + "` in your AndroidManifest.xml");
                    if (Application.Context.CheckSelfPermission (permission) != Android.Content.PM.Permission.Granted)
                        return Task.FromResult (PermissionStatus.Denied);
                }
                return Task.FromResult (PermissionStatus.Granted);
            }
        }

        public class StorageWrite : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime) [] RequiredPermissions
                => new [] { ("android.permission.WRITE_EXTERNAL_STORAGE", true) };
        }

        public class NetworkState : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime) [] RequiredPermissions
                => new [] { ("android.permission.ACCESS_NETWORK_STATE", false) };
        }

        public class Phone : BasePlatformPermission
        {
            public override (string androidPermission, bool isRuntime) [] RequiredPermissions
                => new [] { ("android.permission.READ_PHONE_STATE", true) };
        }
    }
}
