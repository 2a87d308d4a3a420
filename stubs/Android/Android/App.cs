// Stand-in for android.app.Application and for what the package installer knows about the app:
// its manifest (package name, version code and name), its private folders and its classes.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.App
{
    [Register ("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Android.Content.ContextWrapper
    {
        static Android.Content.Context context;

        public Application () { context = this; }
        protected Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { context = this; }

        /// <summary>The app's Application; the plain one Android creates when nothing else was.</summary>
        public static Android.Content.Context Context {
            get {
                if (context == null)
                    new Application ();
                return context;
            }
        }

        public virtual void OnCreate () { }
    }

    /// <summary>
    /// The installed app: AndroidManifest.xml and Assets/ ship next to the app's assembly (the
    /// app's build copies them there, as they would go into the APK); the private folders live
    /// under ANDROID_DATA_DIR (a temporary folder when unset).
    /// </summary>
    static class AppPackage
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        static XElement manifest;

        static XElement Manifest {
            get {
                if (manifest == null) {
                    var path = Path.Combine (AppContext.BaseDirectory, "AndroidManifest.xml");
                    if (!File.Exists (path))
                        throw new FileNotFoundException ("The app's AndroidManifest.xml is not next to the app", path);
                    manifest = XDocument.Load (path).Root;
                }
                return manifest;
            }
        }

        public static string Name => (string) Manifest.Attribute ("package");

        public static long VersionCode => long.Parse ((string) Manifest.Attribute (android + "versionCode") ?? "0");

        public static string VersionName => (string) Manifest.Attribute (android + "versionName");

        public static string AssetsFolder => Path.Combine (AppContext.BaseDirectory, "Assets");

        public static Java.IO.File Folder (string name)
        {
            var root = Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR");
            if (string.IsNullOrEmpty (root))
                root = Path.Combine (Path.GetTempPath (), "android_data");
            var path = Path.Combine (root, Name, name);
            Directory.CreateDirectory (path);
            return new Java.IO.File (path);
        }

        /// <summary>A class of the app, by its C# full name or by the Java name it registers.</summary>
        public static Type FindClass (string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
                Type [] types;
                try {
                    types = assembly.GetTypes ();
                } catch (System.Reflection.ReflectionTypeLoadException e) {
                    types = e.Types.Where (t => t != null).ToArray ();
                }
                foreach (var type in types) {
                    if (type.FullName == name)
                        return type;
                    foreach (RegisterAttribute register in type.GetCustomAttributes (typeof (RegisterAttribute), false))
                        if (register.Name.Replace ('/', '.') == name)
                            return type;
                }
            }
            return null;
        }
    }
}
