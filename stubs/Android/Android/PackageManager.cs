// Stand-in for android.content.pm.PackageManager: it knows the one installed app, read from its
// AndroidManifest.xml; any other package counts as not installed.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
    }

    [Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
    public class PackageManager : Java.Lang.Object
    {
        public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.App.AppPackage.Name)
                throw new NameNotFoundException (packageName);
            return new PackageInfo {
                PackageName = packageName,
                LongVersionCode = Android.App.AppPackage.VersionCode,
                VersionName = Android.App.AppPackage.VersionName,
            };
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
    }
}
