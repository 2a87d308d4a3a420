// Stand-in for android.content: Context (its folders, package, assets, resources, system
// services, and the activity, service and broadcast calls, which the host's ActivityThread
// carries out), Intent, ComponentName, IntentFilter, BroadcastReceiver; the binder.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android
{
}

namespace Android.Provider
{
    [Register ("android/provider/Settings", DoNotGenerateAcw = true)]
    public class Settings : Java.Lang.Object
    {
    }
}

namespace Android.Telephony
{
    [Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
    public class TelephonyManager : Java.Lang.Object
    {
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
    /// lie under ANDROID_DATA_DIR, its assets, resources and manifest are the ones built with the
    /// app. Starting activities and services, and broadcasts, go to the host's ActivityThread.
    /// </summary>
    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string NotificationService = "notification";
        public const string ConnectivityService = "connectivity";

        protected Context () { }
        protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public virtual string PackageName => Android.App.AppPackage.Name;

        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager ();

        public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager ();

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.App;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual Android.Content.PM.ApplicationInfo ApplicationInfo => PackageManager.GetApplicationInfo (PackageName, 0);

        /// <summary>The app's private folder: ANDROID_DATA_DIR/&lt;package&gt;.</summary>
        public virtual Java.IO.File DataDir => Android.App.AppPackage.Folder ("");

        public virtual Java.IO.File FilesDir => Android.App.AppPackage.Folder ("files");

        public virtual Java.IO.File CacheDir => Android.App.AppPackage.Folder ("cache");

        public string GetString (int resId) => Resources.GetString (resId);

        public Android.Content.Res.TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs)
            => new Android.Content.Res.TypedArray (set, attrs);

        /// <summary>
        /// Android resolves the class first and throws ActivityNotFoundException for one nothing
        /// on the device has; the activity itself is created on the main thread by the host
        /// (ActivityThread), which records every started intent in StartedActivities.
        /// </summary>
        public virtual void StartActivity (Intent intent)
        {
            Android.App.ActivityThread.StartActivity (this, intent, null, -1);
        }

        public static readonly List<Intent> StartedActivities = new List<Intent> ();

        public virtual ComponentName StartService (Intent service) => Android.App.ActivityThread.StartService (service);

        public virtual ComponentName StartForegroundService (Intent service) => Android.App.ActivityThread.StartService (service);

        public virtual bool StopService (Intent service) => Android.App.ActivityThread.StopService (service);

        /// <summary>No service of the app is bound; Android answers false for one it cannot bind.</summary>
        public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags) => false;

        /// <summary>
        /// Always returns null here. Android's registerReceiver returns the current sticky
        /// broadcast that matches the filter, when there is one.
        /// </summary>
        public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
        {
            Android.App.ActivityThread.RegisterReceiver (receiver, filter);
            return null;
        }

        public virtual void UnregisterReceiver (BroadcastReceiver receiver)
        {
            if (!Android.App.ActivityThread.UnregisterReceiver (receiver))
                throw new Java.Lang.IllegalArgumentException ("Receiver not registered: " + receiver);
        }

        public virtual void SendBroadcast (Intent intent) => Android.App.ActivityThread.SendBroadcast (intent);

        public virtual Java.Lang.Object GetSystemService (string name) => Android.App.ActivityThread.GetSystemService (name);

        public virtual Android.Content.PM.Permission CheckSelfPermission (string permission)
            => Android.App.ActivityThread.IsGranted (permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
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
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionDelete = "android.intent.action.DELETE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object> ();
        readonly List<string> categories = new List<string> ();

        public Intent () { }
        public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public Intent (string action) { Action = action; }
        public Intent (string action, Android.Net.Uri uri) : this (action) { Data = uri; }

        /// <summary>
        /// Component stays null and ClassName is the C# full name. On Android, this constructor
        /// sets the intent's component to the class's Java name.
        /// </summary>
        public Intent (Context packageContext, Type type)
        {
            ComponentType = type;
            ClassName = type.FullName;
            Package = packageContext?.PackageName;
        }

        /// <summary>The activity class this intent names (a Java or a C# class name).</summary>
        public string ClassName { get; private set; }

        /// <summary>The class, when the intent was made from it.</summary>
        public Type ComponentType { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public string Package { get; private set; }

        public ComponentName Component { get; private set; }

        public ICollection<string> Categories => categories;

        /// <summary>
        /// Component is left as it was. Android's setClassName replaces it with one made from the
        /// package and class name.
        /// </summary>
        public Intent SetClassName (Context packageContext, string className)
        {
            ClassName = className;
            Package = packageContext?.PackageName;
            return this;
        }

        public Intent SetClassName (string packageName, string className)
        {
            return SetComponent (new ComponentName (packageName, className));
        }

        public Intent SetComponent (ComponentName component)
        {
            Component = component;
            ClassName = component?.ClassName;
            Package = component?.PackageName;
            ComponentType = null;
            return this;
        }

        public Intent SetPackage (string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent SetAction (string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData (Android.Net.Uri data)
        {
            // Type is kept. Android's setData clears any type set before.
            Data = data;
            return this;
        }

        public Intent SetDataAndType (Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddCategory (string category)
        {
            // A category added twice is stored twice and shows twice in ToString. Android keeps an
            // intent's categories in a set.
            categories.Add (category);
            return this;
        }

        public bool HasCategory (string category) => categories.Contains (category);

        public Intent AddFlags (ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags (ActivityFlags flags)
        {
            Flags = flags;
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

        public Intent PutExtra (string name, int value)
        {
            extras [name] = value;
            return this;
        }

        public Intent PutExtra (string name, bool value)
        {
            extras [name] = value;
            return this;
        }

        public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;

        public string [] GetStringArrayExtra (string name) => extras.TryGetValue (name, out var value) ? value as string [] : null;

        public int GetIntExtra (string name, int defaultValue) => extras.TryGetValue (name, out var value) && value is int i ? i : defaultValue;

        public bool GetBooleanExtra (string name, bool defaultValue) => extras.TryGetValue (name, out var value) && value is bool b ? b : defaultValue;

        public bool HasExtra (string name) => extras.ContainsKey (name);

        public override string ToString ()
            => "Intent { " + (Action != null ? "act=" + Action + " " : "") + (categories.Count > 0 ? "cat=[" + string.Join (",", categories) + "] " : "")
               + (Data != null ? "dat=" + Data + " " : "") + (Type != null ? "typ=" + Type + " " : "")
               + (ClassName != null ? "cmp=" + (Package ?? "") + "/" + ClassName + " " : Package != null ? "pkg=" + Package + " " : "") + "}";
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x00000001,
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    [Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName (string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }

        public string ClassName { get; }

        public override string ToString () => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
    }

    [Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string> ();

        public IntentFilter () { }
        public IntentFilter (string action) { AddAction (action); }

        public void AddAction (string action)
        {
            if (!actions.Contains (action))
                actions.Add (action);
        }

        public bool HasAction (string action) => actions.Contains (action);
    }

    [Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver () { }
        protected BroadcastReceiver (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public abstract void OnReceive (Context context, Intent intent);
    }

    [Register ("android/content/ServiceConnection", "", "")]
    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected (ComponentName name, Android.OS.IBinder service);
        void OnServiceDisconnected (ComponentName name);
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
