// Stand-in for android.app.Application and for what the package installer knows about the app:
// its manifest (package name, version code and name, permissions), its private folders and its
// classes.
using System;
using System.Collections.Generic;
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

        readonly List<IActivityLifecycleCallbacks> lifecycleCallbacks = new List<IActivityLifecycleCallbacks> ();

        public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
        {
            lock (lifecycleCallbacks)
                lifecycleCallbacks.Add (callback);
        }

        internal static void Dispatch (Action<IActivityLifecycleCallbacks> call)
        {
            if (!(context is Application app))
                return;
            IActivityLifecycleCallbacks [] callbacks;
            lock (app.lifecycleCallbacks)
                callbacks = app.lifecycleCallbacks.ToArray ();
            foreach (var callback in callbacks)
                call (callback);
        }

        [Register ("android/app/Application$ActivityLifecycleCallbacks", "", "")]
        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated (Activity activity, Android.OS.Bundle savedInstanceState);
            void OnActivityStarted (Activity activity);
            void OnActivityResumed (Activity activity);
            void OnActivityPaused (Activity activity);
            void OnActivityStopped (Activity activity);
            void OnActivitySaveInstanceState (Activity activity, Android.OS.Bundle outState);
            void OnActivityDestroyed (Activity activity);
        }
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

        public static string ResourcesFolder => Path.Combine (AppContext.BaseDirectory, "Resources");

        /// <summary>The device's data folder: ANDROID_DATA_DIR (a temporary folder when unset).</summary>
        public static string Root {
            get {
                var root = Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR");
                return string.IsNullOrEmpty (root) ? Path.Combine (Path.GetTempPath (), "android_data") : root;
            }
        }

        public static Java.IO.File Folder (string name)
        {
            var path = Path.Combine (Root, Name, name);
            Directory.CreateDirectory (path);
            return new Java.IO.File (path);
        }

        /// <summary>The permissions the manifest asks for (uses-permission).</summary>
        public static IEnumerable<string> Permissions
            => Manifest.Elements ("uses-permission").Select (e => (string) e.Attribute (android + "name"));

        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();

        /// <summary>A class of the app, by its C# full name or by the Java name it registers.</summary>
        public static Type FindClass (string name)
        {
            if (name == null)
                return null;
            lock (classes) {
                if (classes.TryGetValue (name, out var known))
                    return known;
            }
            var found = Search (name);
            if (found != null)
                lock (classes)
                    classes [name] = found;
            return found;
        }

        /// <summary>The app's classes that carry the attribute, in every loaded assembly.</summary>
        public static IEnumerable<Type> ClassesWith<T> () where T : Attribute
            => AllTypes ().Where (t => t.IsDefined (typeof (T), false));

        static IEnumerable<Type> AllTypes ()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
                Type [] types;
                try {
                    types = assembly.GetTypes ();
                } catch (System.Reflection.ReflectionTypeLoadException e) {
                    types = e.Types.Where (t => t != null).ToArray ();
                }
                foreach (var type in types)
                    yield return type;
            }
        }

        static Type Search (string name)
        {
            foreach (var type in AllTypes ()) {
                if (type.FullName == name)
                    return type;
                foreach (RegisterAttribute register in type.GetCustomAttributes (typeof (RegisterAttribute), false))
                    if (register.Name.Replace ('/', '.') == name)
                        return type;
                // Classes the app declares to Android by name ([Activity (Name = "...")] and the like).
                object [] attributes;
                try {
                    attributes = type.GetCustomAttributes (false);
                } catch (Exception e) when (e is TypeLoadException || e is FileNotFoundException) {
                    continue;
                }
                foreach (var attribute in attributes)
                    if (attribute.GetType ().Namespace == "Android.App"
                        && attribute.GetType ().GetProperty ("Name")?.GetValue (attribute) as string == name)
                        return type;
            }
            return null;
        }
    }
}
