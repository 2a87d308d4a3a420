// Stand-in for what Android's ActivityThread and system server do for the app: the task's
// activity stack and each activity's lifecycle, the running services, the registered
// broadcast receivers, the permission answers, and the intents that other apps or
// the system take (settings, the package installer, the share sheet). Everything runs on the
// main looper. The launcher and the tests read the screen through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static class ActivityThread
    {
        static readonly object sync = new object ();
        static readonly List<Activity> stack = new List<Activity> ();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service> ();
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)> ();
        static readonly List<Intent> outside = new List<Intent> ();
        static readonly HashSet<string> granted = new HashSet<string> ();
        static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object> ();
        static bool inBackground;
        static int startId;

        /// <summary>Permissions the user has to allow at run time (Android's "dangerous" level).</summary>
        static readonly string [] dangerous = {
            "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.READ_EXTERNAL_STORAGE", "android.permission.READ_PHONE_STATE",
            "android.permission.CAMERA", "android.permission.RECORD_AUDIO", "android.permission.ACCESS_FINE_LOCATION",
        };

        /// <summary>Permissions only system apps get (Android's "signature" level).</summary>
        static readonly string [] system = {
            "android.permission.INSTALL_PACKAGES", "android.permission.DELETE_PACKAGES", "android.permission.WRITE_SECURE_SETTINGS",
        };

        /// <summary>The task's activities, bottom to top, without those that are finishing.</summary>
        public static IReadOnlyList<Activity> Activities {
            get {
                lock (sync)
                    return stack.Where (a => !a.IsFinishing).ToArray ();
            }
        }

        /// <summary>The screen the user sees: the top activity, or null while the task is in the background.</summary>
        public static Activity TopActivity {
            get {
                lock (sync)
                    return inBackground ? null : Top ();
            }
        }

        public static IReadOnlyList<Service> Services {
            get {
                lock (sync)
                    return services.Values.ToArray ();
            }
        }

        /// <summary>The intents that the system or other apps took (settings pages, the package installer, the share sheet, another app's screen).</summary>
        public static IReadOnlyList<Intent> OutsideIntents {
            get {
                lock (outside)
                    return outside.ToArray ();
            }
        }

        /// <summary>Runs the action on the main thread and waits for it (Instrumentation.runOnMainSync).</summary>
        public static void RunOnMainSync (Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) {
                action ();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim ()) {
                Looper.MainLooper.Enqueue (() => {
                    try {
                        action ();
                    } catch (Exception e) {
                        error = e;
                    } finally {
                        done.Set ();
                    }
                }, 0, null);
                done.Wait ();
            }
            if (error != null)
                ExceptionDispatchInfo.Throw (error);
        }

        /// <summary>Waits until the main thread has done all that is due now (Instrumentation.waitForIdleSync).</summary>
        public static void WaitForIdle () => Looper.MainLooper.WaitIdle ();

        /// <summary>The user presses Back: the top activity gets OnBackPressed.</summary>
        public static void PressBack () => Looper.MainLooper.Enqueue (() => TopActivity?.OnBackPressed (), 0, null);

        static Activity Top () => stack.LastOrDefault (a => !a.IsFinishing);

        internal static bool IsRoot (Activity activity)
        {
            lock (sync)
                return stack.FirstOrDefault (a => !a.IsFinishing) == activity;
        }

        // ---- activities ----

        /// <summary>The activity the home screen starts: MainLauncher, or an intent filter with MAIN and LAUNCHER.</summary>
        internal static Type LauncherActivity
            => AppPackage.ClassesWith<ActivityAttribute> ().FirstOrDefault (t =>
                t.GetCustomAttribute<ActivityAttribute> ().MainLauncher
                || t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (Intent.ActionMain) && (f.Categories ?? new string [0]).Contains (Intent.CategoryLauncher)));

        internal static void StartActivity (Context from, Intent intent, Activity caller, int requestCode)
        {
            if (intent == null)
                throw new Java.Lang.NullPointerException ("intent");
            var type = Resolve (intent, typeof (Activity));
            if (type == null) {
                if (!TakenOutside (intent))
                    throw new ActivityNotFoundException ("No Activity found to handle " + intent);
                return;
            }
            lock (Context.StartedActivities)
                Context.StartedActivities.Add (intent);
            Looper.MainLooper.Enqueue (() => Launch (type, intent, caller, requestCode), 0, null);
        }

        /// <summary>The app's class an intent names; null when it names none (another app, or an action).</summary>
        static Type Resolve (Intent intent, Type kind)
        {
            if (intent.ComponentType != null)
                return intent.ComponentType;
            if (intent.ClassName != null) {
                if (intent.Package != null && intent.Package != AppPackage.Name)
                    return null;
                var type = AppPackage.FindClass (intent.ClassName);
                if (type == null || !kind.IsAssignableFrom (type))
                    throw new ActivityNotFoundException ("Unable to find explicit activity class {" + AppPackage.Name + "/" + intent.ClassName +
                                                         "}; have you declared this activity in your AndroidManifest.xml?");
                return type;
            }
            if (kind == typeof (Activity) && intent.Action == Intent.ActionMain && intent.HasCategory (Intent.CategoryLauncher)
                && (intent.Package == null || intent.Package == AppPackage.Name))
                return LauncherActivity;
            return null;
        }

        /// <summary>What the system and the other installed apps do with an intent the app does not take.</summary>
        static bool TakenOutside (Intent intent)
        {
            string what = null;
            if (intent.Package != null && intent.Package != AppPackage.Name) {
                if (Android.Content.PM.PackageManager.IsInstalled (intent.Package))
                    what = "opened " + intent.Package + (intent.ClassName != null ? "/" + intent.ClassName : "");
            } else if (intent.Action != null && intent.Action.StartsWith ("android.settings.")) {
                what = "settings page " + intent.Action + (intent.Data != null ? " for " + intent.Data : "");
            } else if (intent.Action == Intent.ActionView && intent.Type == Android.Content.PM.PackageManager.ApkMimeType && intent.Data != null) {
                // The APK is installed at once with no confirmation, unlike Android, where the
                // package installer asks the user first.
                var package = Android.Content.PM.PackageManager.Install (intent.Data.Path);
                what = "package installer: installed " + package;
            } else if ((intent.Action == Intent.ActionDelete || intent.Action == "android.intent.action.UNINSTALL_PACKAGE") && intent.Data?.Scheme == "package") {
                var package = intent.Data.SchemeSpecificPart;
                if (!Android.Content.PM.PackageManager.Uninstall (package))
                    return false;
                what = "package installer: uninstalled " + package;
            } else if (intent.Action == Intent.ActionSend || intent.Action == "android.intent.action.CHOOSER") {
                what = "share sheet";
            }
            if (what == null)
                return false;
            lock (outside)
                outside.Add (intent);
            Console.WriteLine ("[system] " + what);
            return true;
        }

        static void Launch (Type type, Intent intent, Activity caller, int requestCode)
        {
            Activity top;
            lock (sync) {
                inBackground = false;
                top = Top ();
            }
            var mode = type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode ?? Android.Content.PM.LaunchMode.Multiple;
            if (mode == Android.Content.PM.LaunchMode.SingleInstance || mode == Android.Content.PM.LaunchMode.SingleTask
                || (mode == Android.Content.PM.LaunchMode.SingleTop && top?.GetType () == type)) {
                Activity existing;
                lock (sync)
                    existing = stack.LastOrDefault (a => a.GetType () == type && !a.IsFinishing);
                if (existing != null) {
                    if (existing != top) {
                        top?.PerformPause ();
                        lock (sync) {
                            // For SingleTask and SingleInstance, this moves the existing instance
                            // to the top and keeps every activity that was above it. Android
                            // instead destroys the activities above a singleTask activity, and
                            // keeps a singleInstance activity alone in its own task.
                            stack.Remove (existing);
                            stack.Add (existing);
                        }
                    }
                    existing.PerformNewIntent (intent);
                    existing.PerformResume ();
                    if (existing != top)
                        top?.PerformStop ();
                    return;
                }
            }
            var activity = (Activity) Activator.CreateInstance (type, true);
            activity.Intent = intent;
            activity.caller = caller;
            activity.requestCode = requestCode;
            top?.PerformPause ();
            lock (sync)
                stack.Add (activity);
            activity.PerformCreate (null);
            if (activity.IsFinishing) {
                Destroy (activity);
                return;
            }
            activity.PerformResume ();
            top?.PerformStop ();
        }

        internal static void Finish (Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            // One finishing in its OnCreate is destroyed by Launch once OnCreate returns.
            if (activity.created)
                Looper.MainLooper.Enqueue (() => Destroy (activity), 0, null);
        }

        static void Destroy (Activity activity)
        {
            if (activity.IsDestroyed)
                return;
            activity.PerformPause ();
            Activity top;
            lock (sync) {
                stack.Remove (activity);
                top = inBackground ? null : Top ();
            }
            if (activity.caller != null && activity.requestCode >= 0 && !activity.caller.IsDestroyed)
                activity.caller.PerformActivityResult (activity.requestCode, activity.resultCode, activity.resultData);
            top?.PerformResume ();
            activity.PerformDestroy ();
        }

        internal static bool MoveTaskToBack (Activity activity, bool nonRoot)
        {
            if (!nonRoot && !IsRoot (activity))
                return false;
            Looper.MainLooper.Enqueue (() => {
                Activity [] all;
                lock (sync) {
                    inBackground = true;
                    all = stack.ToArray ();
                }
                foreach (var a in all.Reverse ())
                    a.PerformStop ();
            }, 0, null);
            return true;
        }

        // ---- permissions ----

        internal static bool IsGranted (string permission)
        {
            if (!AppPackage.Permissions.Contains (permission) || system.Contains (permission))
                return false;
            // Only the six listed permissions need the user's grant here. Any other declared
            // permission not in the system list counts as granted, unlike Android, whose dangerous
            // level has more, such as READ_CONTACTS and ACCESS_COARSE_LOCATION.
            lock (granted)
                return !dangerous.Contains (permission) || granted.Contains (permission);
        }

        /// <summary>The user's answer, allow (true) or deny, to the dialog for one permission not yet granted, asked on the main thread; unset, the user allows. The launcher lets its user answer.</summary>
        public static Func<string, bool> PermissionAnswer;

        /// <summary>Android's permission dialog: the user answers each permission the manifest declares and the app does not hold yet; others are refused.</summary>
        internal static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
        {
            Looper.MainLooper.Enqueue (() => {
                var results = new Android.Content.PM.Permission [permissions.Length];
                for (int i = 0; i < permissions.Length; i++) {
                    if (AppPackage.Permissions.Contains (permissions [i]) && !system.Contains (permissions [i]) && (IsGranted (permissions [i]) || PermissionAnswer?.Invoke (permissions [i]) != false))
                        lock (granted)
                            granted.Add (permissions [i]);
                    results [i] = IsGranted (permissions [i]) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
                }
                Console.WriteLine ("[system] permission dialog: " + string.Join (", ", permissions.Select ((p, i) => p + (results [i] == Android.Content.PM.Permission.Granted ? " allowed" : " refused"))));
                activity.OnRequestPermissionsResult (requestCode, permissions, results);
            }, 0, null);
        }

        // ---- services ----

        internal static ComponentName StartService (Intent intent)
        {
            // An implicit intent gives null here. Android, since API 21, throws
            // IllegalArgumentException instead, because service intents must be explicit.
            var type = intent == null ? null : Resolve (intent, typeof (Service));
            if (type == null)
                return null;
            Looper.MainLooper.Enqueue (() => {
                Service service;
                bool create;
                lock (sync) {
                    create = !services.TryGetValue (type, out service);
                    if (create)
                        services [type] = service = (Service) Activator.CreateInstance (type, true);
                }
                if (create)
                    service.OnCreate ();
                // The flags are always 0, unlike Android, which passes Redelivery or Retry when it
                // restarts a killed service.
                service.OnStartCommand (intent, 0, Interlocked.Increment (ref startId));
            }, 0, null);
            return new ComponentName (AppPackage.Name, type.FullName);
        }

        internal static bool StopService (Intent intent)
        {
            var type = intent == null ? null : Resolve (intent, typeof (Service));
            return type != null && StopService (type);
        }

        internal static bool StopService (Type type)
        {
            lock (sync) {
                if (!services.ContainsKey (type))
                    return false;
            }
            Looper.MainLooper.Enqueue (() => {
                Service service;
                lock (sync) {
                    if (!services.TryGetValue (type, out service))
                        return;
                    services.Remove (type);
                }
                service.PerformDestroy ();
            }, 0, null);
            return true;
        }

        // ---- broadcasts ----

        internal static void RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (sync)
                receivers.Add ((receiver, filter));
        }

        internal static bool UnregisterReceiver (BroadcastReceiver receiver)
        {
            lock (sync)
                return receivers.RemoveAll (r => r.receiver == receiver) > 0;
        }

        /// <summary>An explicit broadcast goes to a new instance of the receiver class it names; others to the registered receivers whose filter has the action.</summary>
        internal static void SendBroadcast (Intent intent)
        {
            var targets = new List<BroadcastReceiver> ();
            var type = Resolve (intent, typeof (BroadcastReceiver));
            if (type != null) {
                targets.Add ((BroadcastReceiver) Activator.CreateInstance (type, true));
            } else {
                lock (sync)
                    targets.AddRange (receivers.Where (r => r.filter.HasAction (intent.Action)).Select (r => r.receiver));
            }
            foreach (var receiver in targets)
                Looper.MainLooper.Enqueue (() => receiver.OnReceive (Application.Context, intent), 0, null);
        }

        // ---- system services and the rest ----

        internal static Java.Lang.Object GetSystemService (string name)
        {
            lock (systemServices) {
                if (!systemServices.TryGetValue (name, out var service)) {
                    switch (name) {
                    case Context.ActivityService: service = new ActivityManager (); break;
                    case Context.NotificationService: service = new NotificationManager (); break;
                    case Context.ConnectivityService: service = new Android.Net.ConnectivityManager (); break;
                    // Only these three names give a manager. Any other, such as the window, alarm
                    // or clipboard service, gives null here, unlike Android, which supplies those
                    // managers.
                    default: return null;
                    }
                    systemServices [name] = service;
                }
                return service;
            }
        }
    }
}
