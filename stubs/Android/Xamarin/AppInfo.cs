// Stand-in for Xamarin.Essentials (its Android part): AppInfo, read from the app's package.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString =>
            Android.App.Application.Context.PackageManager.GetPackageInfo (Android.App.Application.Context.PackageName, 0).VersionName;
    }
}
