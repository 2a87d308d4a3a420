// Stand-in for android.content.pm.PackageManager: it knows the app, read from its
// AndroidManifest.xml, and the packages the package installer has put on this device (kept
// under ANDROID_DATA_DIR/.packages, one manifest each). An APK, for this device, is a zip that
// holds its AndroidManifest.xml as text; the installer takes its manifest. Any other package
// counts as not installed.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
    }

    public enum Permission
    {
        Granted = 0,
        Denied = -1,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        internal const string ApkMimeType = "application/vnd.android.package-archive";

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        static string PackagesFolder => Path.Combine (Android.App.AppPackage.Root, ".packages");

        static string ManifestOf (string packageName) => Path.Combine (PackagesFolder, packageName + ".xml");

        /// <summary>The manifest of an installed package: the app's own, or one the installer put here.</summary>
        static XElement Installed (string packageName)
        {
            if (packageName == Android.App.AppPackage.Name)
                return XDocument.Load (Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml")).Root;
            var path = ManifestOf (packageName);
            return File.Exists (path) ? XDocument.Load (path).Root : null;
        }

        internal static bool IsInstalled (string packageName) => packageName != null && Installed (packageName) != null;

        static PackageInfo Info (XElement manifest, string path)
        {
            var application = manifest.Element ("application");
            var metaData = new Android.OS.Bundle ();
            foreach (var item in application?.Elements ("meta-data") ?? new XElement [0])
                metaData.PutString ((string) item.Attribute (android + "name"), (string) item.Attribute (android + "value"));
            var name = (string) manifest.Attribute ("package");
            return new PackageInfo {
                PackageName = name,
                LongVersionCode = long.Parse ((string) manifest.Attribute (android + "versionCode") ?? "0"),
                VersionName = (string) manifest.Attribute (android + "versionName"),
                ApplicationInfo = new ApplicationInfo {
                    PackageName = name,
                    MetaData = application?.Elements ("meta-data").Any () == true ? metaData : null,
                    NativeLibraryDir = name == Android.App.AppPackage.Name ? AppContext.BaseDirectory.TrimEnd ('/') : Path.Combine (path, "lib"),
                },
            };
        }

        /// <summary>
        /// Flags are ignored in this stub: meta-data is filled in whatever flags are passed, while
        /// Android fills ApplicationInfo.metaData only when GET_META_DATA (128) is asked for.
        /// </summary>
        public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
        {
            var manifest = Installed (packageName) ?? throw new NameNotFoundException (packageName);
            return Info (manifest, Path.Combine (Android.App.AppPackage.Root, packageName));
        }

        public virtual ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags)
            => GetPackageInfo (packageName, flags).ApplicationInfo;

        /// <summary>The package an APK file holds; null when the file is no APK.</summary>
        public virtual PackageInfo GetPackageArchiveInfo (string archiveFilePath, PackageInfoFlags flags)
        {
            var manifest = ReadApk (archiveFilePath);
            return manifest == null ? null : Info (manifest, archiveFilePath);
        }

        static XElement ReadApk (string path)
        {
            try {
                using (var zip = ZipFile.OpenRead (path)) {
                    var entry = zip.GetEntry ("AndroidManifest.xml");
                    if (entry == null)
                        return null;
                    using (var stream = entry.Open ())
                        return XDocument.Load (stream).Root;
                }
            } catch (Exception e) when (e is IOException || e is InvalidDataException || e is System.Xml.XmlException || e is UnauthorizedAccessException) {
                return null;
            }
        }

        /// <summary>The app's activities that take the intent (other packages' activities are theirs to say).</summary>
        public virtual IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
        {
            var list = new List<ResolveInfo> ();
            if ((intent.Package == null || intent.Package == Android.App.AppPackage.Name) && intent.Action == Intent.ActionMain && intent.HasCategory (Intent.CategoryLauncher)) {
                var launcher = Android.App.ActivityThread.LauncherActivity;
                if (launcher != null)
                    list.Add (new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = Android.App.AppPackage.Name, Name = launcher.FullName } });
            }
            return list;
        }

        /// <summary>The intent the home screen starts the app with (its MAIN/LAUNCHER activity).</summary>
        public virtual Intent GetLaunchIntentForPackage (string packageName)
        {
            if (packageName != Android.App.AppPackage.Name || Android.App.ActivityThread.LauncherActivity == null)
                return null;
            return new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher).SetPackage (packageName).AddFlags (ActivityFlags.NewTask);
        }

        /// <summary>The package installer: puts the APK's package on the device (replacing an older one).</summary>
        internal static string Install (string apkPath)
        {
            var manifest = ReadApk (apkPath) ?? throw new Java.Lang.IllegalArgumentException ("There was a problem parsing the package: " + apkPath);
            var name = (string) manifest.Attribute ("package");
            Directory.CreateDirectory (PackagesFolder);
            manifest.Save (ManifestOf (name));
            return name;
        }

        internal static bool Uninstall (string packageName)
        {
            var path = ManifestOf (packageName);
            if (!File.Exists (path))
                return false;
            File.Delete (path);
            return true;
        }

        [Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException (string name) : base (name) { }
        }
    }

    [Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }

        public long LongVersionCode { get; set; }

        [Obsolete ("deprecated in API 28: use LongVersionCode")]
        public int VersionCode => (int) LongVersionCode;

        public ApplicationInfo ApplicationInfo { get; set; }
    }

    [Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        /// <summary>The application's meta-data; null when it has none, as Android's.</summary>
        public Android.OS.Bundle MetaData { get; set; }

        public string NativeLibraryDir { get; set; }
    }

    [Register ("android/content/pm/ActivityInfo", DoNotGenerateAcw = true)]
    public class ActivityInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string Name { get; set; }
    }

    [Register ("android/content/pm/ResolveInfo", DoNotGenerateAcw = true)]
    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }
}
