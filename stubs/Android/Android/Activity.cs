// Stand-in for android.app's components: Activity and Service with the attributes Xamarin
// turns into the manifest, and their enums.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool UsesCleartextTraffic { get; set; }
        public string TaskAffinity { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public bool Exported { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Process { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public bool SingleUser { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Label { get; set; }
        public string Name { get; set; }
        public string Process { get; set; }
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute (string [] actions) { Actions = actions; }
        public string [] Actions { get; }
        public string [] Categories { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute (string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    /// <summary>
    /// A screen. The host (ActivityThread) creates it, sets Intent and runs its lifecycle on the
    /// main thread; its views are objects made from the app's layouts.
    /// </summary>
    [Register ("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : ContextWrapper
    {
        Window window;
        internal bool created, started, resumed, destroyed;
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;

        public Activity () { }
        protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public virtual Intent Intent { get; set; }

        public bool IsFinishing { get; internal set; }

        public bool IsDestroyed => destroyed;

        /// <summary>True for the activity at the bottom of the task.</summary>
        public bool IsTaskRoot => ActivityThread.IsRoot (this);

        public Application Application => Application.Context as Application;

        public Window Window => window ??= new Window (this);

        public LayoutInflater LayoutInflater => LayoutInflater.From (this);

        protected virtual void OnCreate (Bundle savedInstanceState) { }

        protected virtual void OnStart () { }

        protected virtual void OnRestart () { }

        protected virtual void OnResume () { }

        protected virtual void OnPause () { }

        protected virtual void OnStop () { }

        protected virtual void OnDestroy () { }

        protected virtual void OnNewIntent (Intent intent) { }

        protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }

        protected virtual void OnRestoreInstanceState (Bundle savedInstanceState) { }

        public virtual void OnRestoreInstanceState (Bundle savedInstanceState, PersistableBundle persistentState) { }

        public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Android.Content.PM.Permission [] grantResults) { }

        public virtual void OnBackPressed () => Finish ();

        /// <summary>Closes the screen: the host pauses, stops and destroys it and shows the one below.</summary>
        public virtual void Finish () => ActivityThread.Finish (this);

        public override void StartActivity (Intent intent) => ActivityThread.StartActivity (this, intent, this, -1);

        public void StartActivityForResult (Intent intent, int requestCode) => ActivityThread.StartActivity (this, intent, this, requestCode);

        public void SetResult (Result resultCode) => SetResult (resultCode, null);

        public void SetResult (Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        /// <summary>Asks the user for the permissions; the answer comes back in OnRequestPermissionsResult.</summary>
        public void RequestPermissions (string [] permissions, int requestCode) => ActivityThread.RequestPermissions (this, permissions, requestCode);

        public void SetContentView (int layoutResID) => Window.SetContentView (LayoutInflater.Inflate (layoutResID, null));

        public void SetContentView (View view) => Window.SetContentView (view);

        public View FindViewById (int id) => Window.FindViewById (id);

        public T FindViewById<T> (int id) where T : View => (T) Window.FindViewById (id);

        /// <summary>Sends the task to the background: the screens stay, none of them shows.</summary>
        public bool MoveTaskToBack (bool nonRoot) => ActivityThread.MoveTaskToBack (this, nonRoot);

        public void SetFinishOnTouchOutside (bool finish) => FinishOnTouchOutside = finish;

        internal bool FinishOnTouchOutside { get; private set; }

        /// <summary>
        /// The empty body applies no animation, unlike Android, which uses the two animation
        /// resources for the next transition.
        /// </summary>
        public void OverridePendingTransition (int enterAnim, int exitAnim) { }

        public void RunOnUiThread (Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action ();
            else
                Looper.MainLooper.Enqueue (action, 0, null);
        }

        internal void PerformCreate (Bundle state)
        {
            OnCreate (state);
            created = true;
            Application.Dispatch (c => c.OnActivityCreated (this, state));
        }

        internal void PerformStart ()
        {
            if (started)
                return;
            if (created && stoppedOnce)
                OnRestart ();
            OnStart ();
            started = true;
            Application.Dispatch (c => c.OnActivityStarted (this));
        }

        internal void PerformResume ()
        {
            if (resumed)
                return;
            PerformStart ();
            OnResume ();
            resumed = true;
            Application.Dispatch (c => c.OnActivityResumed (this));
        }

        internal void PerformPause ()
        {
            if (!resumed)
                return;
            OnPause ();
            resumed = false;
            Application.Dispatch (c => c.OnActivityPaused (this));
        }

        bool stoppedOnce;

        internal void PerformStop ()
        {
            PerformPause ();
            if (!started)
                return;
            OnStop ();
            started = false;
            stoppedOnce = true;
            Application.Dispatch (c => c.OnActivityStopped (this));
        }

        internal void PerformDestroy ()
        {
            PerformStop ();
            if (destroyed)
                return;
            Window.Detach ();
            OnDestroy ();
            destroyed = true;
            Application.Dispatch (c => c.OnActivityDestroyed (this));
        }

        internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);

        internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);

        /// <summary>
        /// This gives only the type's full name, unlike Android, where an activity's string is its
        /// Java class name followed by @ and a hash code.
        /// </summary>
        public override string ToString () => GetType ().FullName;
    }

    /// <summary>A background component: the host creates it once and gives it each start.</summary>
    [Register ("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        protected Service () { }
        protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public Application Application => Application.Context as Application;

        public abstract IBinder OnBind (Intent intent);

        public virtual void OnCreate () { }

        [Obsolete ("deprecated")]
        public virtual void OnStart (Intent intent, int startId) { }

        public virtual StartCommandResult OnStartCommand (Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
#pragma warning disable CS0618
            OnStart (intent, startId);
#pragma warning restore CS0618
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy () { }

        /// <summary>Marks the service as one the user knows of and shows its notification until the service stops.</summary>
        public void StartForeground (int id, Notification notification)
        {
            if (foregroundId != id) {
                if (foregroundId != null)
                    NotificationManager.StopForeground (foregroundId.Value);
                NotificationManager.StartForeground (id);
                foregroundId = id;
            }
            ((NotificationManager) GetSystemService (NotificationService)).Notify (id, notification);
        }

        int? foregroundId;

        public bool IsForeground => foregroundId != null;

        internal void PerformDestroy ()
        {
            OnDestroy ();
            if (foregroundId != null)
                NotificationManager.StopForeground (foregroundId.Value);
            foregroundId = null;
        }

        public void StopSelf () => ActivityThread.StopService (GetType ());
    }
}
