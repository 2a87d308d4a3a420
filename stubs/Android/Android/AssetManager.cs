// Stand-in for android.content.res.AssetManager: the files of the app's Assets/ folder.
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
    [Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        /// <summary>Opens an asset by its path inside Assets/ (throws FileNotFoundException when missing).</summary>
        public Stream Open (string fileName)
        {
            var path = Path.GetFullPath (Path.Combine (Android.App.AppPackage.AssetsFolder, fileName));
            if (!path.StartsWith (Path.GetFullPath (Android.App.AppPackage.AssetsFolder) + Path.DirectorySeparatorChar))
                throw new FileNotFoundException (fileName);
            return new FileStream (path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }
    }
}
