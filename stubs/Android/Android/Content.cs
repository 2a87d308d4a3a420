// Stand-in for the Android classes the bindings and the app name: Context (its folders, package,
// assets and activity starts), Intent, Service and the binder.
using System;
using Android.Runtime;

namespace Android
{
}

namespace Android.Views
{
    [Register ("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View (Android.Content.Context context) { Context = context; }
        protected View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public Android.Content.Context Context { get; }
    }
}

namespace Android.Widget
{
    [Register ("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : Android.Views.View
    {
        public TextView (Android.Content.Context context) : base (context) { }
        public virtual string Text { get; set; }
    }
}

namespace Android.Provider
{
    [Register ("android/provider/Settings", DoNotGenerateAcw = true)]
    public class Settings : Java.Lang.Object
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }
}

namespace Android.OS
{
    [Register ("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : IJavaObject { }

    [Register ("android/os/IBinder", DoNotGenerateAcw = true)]
    internal sealed class IBinderInvoker : Java.Lang.Object, IBinder
    {
        public IBinderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Android.Content
{
    /// <summary>
    /// Every context of the process belongs to the one app package (see AppPackage): its folders
    /// lie under ANDROID_DATA_DIR, its assets and manifest are the ones built with the app.
    /// </summary>
    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context () { }
        protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public virtual string PackageName => Android.App.AppPackage.Name;

        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager ();

        public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager ();

        /// <summary>The app's private folder: ANDROID_DATA_DIR/&lt;package&gt;.</summary>
        public virtual Java.IO.File DataDir => Android.App.AppPackage.Folder ("");

        public virtual Java.IO.File FilesDir => Android.App.AppPackage.Folder ("files");

        public virtual Java.IO.File CacheDir => Android.App.AppPackage.Folder ("cache");

        /// <summary>
        /// Android resolves the class first and throws ActivityNotFoundException for one the app
        /// does not have; the activity itself is created later by the lifecycle, which takes the
        /// started intents from StartedActivities.
        /// </summary>
        public virtual void StartActivity (Intent intent)
        {
            var name = intent?.ClassName;
            if (name == null || Android.App.AppPackage.FindClass (name) == null)
                throw new ActivityNotFoundException ("Unable to find explicit activity class {" + PackageName + "/" + name +
                                                     "}; have you declared this activity in your AndroidManifest.xml?");
            lock (StartedActivities)
                StartedActivities.Add (intent);
        }

        public static readonly System.Collections.Generic.List<Intent> StartedActivities = new System.Collections.Generic.List<Intent> ();
    }

    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    internal sealed class ContextInvoker : Context
    {
        public ContextInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper () { }
        protected ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> extras = new System.Collections.Generic.Dictionary<string, object> ();

        public Intent () { }
        public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        /// <summary>The activity class this intent names (a Java or a C# class name).</summary>
        public string ClassName { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetClassName (Context packageContext, string className)
        {
            ClassName = className;
            return this;
        }

        public Intent AddFlags (ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra (string name, string value)
        {
            extras [name] = value;
            return this;
        }

        public Intent PutExtra (string name, string [] value)
        {
            extras [name] = value;
            return this;
        }

        public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;

        public string [] GetStringArrayExtra (string name) => extras.TryGetValue (name, out var value) ? value as string [] : null;
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
    }

    [Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException (string message) : base (message) { }
    }

    [Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
    public interface ISharedPreferences : IJavaObject { }

    [Register ("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    internal sealed class ISharedPreferencesInvoker : Java.Lang.Object, ISharedPreferences
    {
        public ISharedPreferencesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Android.App
{
    [Register ("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : Android.Content.ContextWrapper
    {
        protected Service () { }
        protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
    }
}
