/*
 * Serves as the Android Application class, which runs in every process of the package. It finds
 * the current process name, skips setup in processes whose name does not contain the package name,
 * and delays full setup until the FirstRun preference exists. Init wires native helpers in every
 * process. Only in the main process does it create SuperBrowserApp, start its OnCreate on a
 * background task that WaitInit can block on, and start the foreground service. It also handles
 * login and logout navigation, and it reports app foreground and background events for analytics
 * after first run.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Newtonsoft.Json.Linq;
using SuperBrowser.Helper;
using SuperBrowser.Helpers;
using SuperBrowser.IPC;
using SuperBrowser.Model;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared;
using SuperBrowserShared.Model;
using SuperBrowserShared.Native;
using Xamarin.Essentials;
using Application = Android.App.Application;
using System;

namespace SuperBrowser.App
{
    [Application(Label = "@string/app_name", Theme = "@style/AppTheme", Name = "com.welvozo.smanager.AndroidApp", UsesCleartextTraffic = true, TaskAffinity = "com.welvozo.smanager")]
    public class AndroidApp : Application, IUserObserver, AppFrontBackHelper.OnAppStatusListener
    {
        public static string TAG = "AndroidApp";
        public static AndroidApp This { get; private set; }
        public static bool IsShowAdvertisement { get; set; } = false;
        public string VersionString { get; private set; }
        /// <summary>
        /// Bound to the main looper, so work posted through it always runs on the UI thread.
        /// </summary>
        public static Handler Handler { get; private set; } = new Handler(Looper.MainLooper);

        /// <summary>
        /// Assigned only in the main process by Init; it completes once SuperBrowserApp.OnCreate
        /// and the advert page fetch are done.
        /// </summary>
        static System.Threading.Tasks.Task InitTask;

        SuperBrowserApp superBrowserApp;
        public static bool IsInited { get; private set; }
        bool canGoBack;

        protected AndroidApp(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            This = this;
        }

        /// <summary>
        /// Runs the action at once when already on the main thread, which keeps its ordering with
        /// the caller; otherwise it is queued on the main looper.
        /// </summary>
        public static void RunOnUiThread(Action action)
        {
            if (action == null)
            {
                return;
            }
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                Handler?.Post(action);
            }
        }

        /// <summary>
        /// Blocks the caller until background init finishes; Init must have assigned InitTask
        /// first.
        /// </summary>
        public static void WaitInit()
        {
            if (!InitTask.IsCompleted)
            {
                InitTask.Wait();
            }
        }

        void InitAppInfo()
        {
            try
            {
                VersionString = Xamarin.Essentials.AppInfo.VersionString;
            }
            catch
            {
                VersionString = "";
            }
        }

        public string processName = "";
        /// <summary>
        /// Matches this process id against the running app processes; returns an empty string if
        /// none matches.
        /// </summary>
        private string GetCurrentProcessName()
        {
            int pid = Process.MyPid();
            string processName = "";
            var processList = ((ActivityManager)GetSystemService(ActivityService)).RunningAppProcesses;
            foreach (ActivityManager.RunningAppProcessInfo appProcess in processList)
            {
                if (pid == appProcess.Pid)
                {
                    processName = appProcess.ProcessName;
                }
            }
            return processName;
        }

        public override void OnCreate()
        {
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            
            processName = GetCurrentProcessName();

            // A process whose name lacks the package name, including an unresolved empty name,
            // returns here before base.OnCreate and all later setup.
            if (!processName.Contains(this.PackageName))
                return;

            // Only the main process, whose name equals the package name, gets this extra init;
            // e.g. "pkg:remote" passes the check above but not this one.
            if (PackageName == processName)
            {
                ActivateJavaProcess.Init(this);
            }
            base.OnCreate();

            Xamarin.Essentials.Platform.Init(this);

            InitAppInfo();

            // Init runs here only once FirstRun has been stored; before that this method does not
            // call it.
            if (Preferences.ContainsKey("FirstRun"))
                Init(processName);
            AppFrontBackHelper helper = new AppFrontBackHelper();

            helper.register(this, this);
        }

        public void Init(string processName)
        {
            // Native helpers are set in every process, but the app core, push and foreground
            // service start only in the main process.
            bool isMainProcess = PackageName == processName;

            CommonNativeIMP.Init(
                new CoreIPCChanne(),
                new SysInfoHelper(),
                new WndowHelper(),
                new PermissionHelper());

            NativeIMP.Init(
                new AutoUpdaterModel(),
                new StatisticsAnalysisModel(),
                new CookiesModel());
            if (!isMainProcess)
            {
                return;
            }

            superBrowserApp = new SuperBrowserApp(() =>
            {
                CoreInstallModel.Init();
                UserModel.AddUserObserver(this);
                AliyunPushReceiver.InitInMainProcess();
            }, () =>
            {
            });

            // Runs on a thread-pool thread, so IsInited turns true only after OnCreate and the
            // advert fetch finish; WaitInit blocks on this task.
            InitTask = System.Threading.Tasks.Task.Run(() =>
            {
                superBrowserApp.OnCreate();

                AdvertisementActivity.GetAdvertisementPage();
                IsInited = true;
            });

            // 启动前台服务
            ForegroundService.StartService();
        }

        public void OnExit()
        {
            superBrowserApp.OnExit();
        }

        protected override void Dispose(bool disposing)
        {
            AndroidEnvironment.UnhandledExceptionRaiser -= AndroidEnvironment_UnhandledExceptionRaiser;

            base.Dispose(disposing);
        }

        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            LogHelper.Error("UnhandledException", "Error", e.Exception, false);

            RunOnUiThread(() => Toast.MakeText(this, e.Exception.ToString(), ToastLength.Long).Show());
            // Marking the exception handled keeps the runtime from passing it on, after it has
            // been logged and shown in a toast.
            e.Handled = true;
        }

        public void OnLogin(JObject result, bool isLocalLogin)
        {
            canGoBack = true;
        }

        public void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
        {
            // Opens the login screen with the logout message only when the logout asks for it.
            if (isJumpToLoginPage)
            {
                LoginActivity.SetupLogOutMsg(msg);
                LoginActivity.OpenActivity(this, true);
            }
            canGoBack = false;
        }
        public void OnPreLogout(string userId)
        {

        }

        /// <summary>
        /// Reports app entry and exit only after FirstRun, the same condition that makes OnCreate
        /// call Init.
        /// </summary>
        public void onFront()
        {
            if (Preferences.ContainsKey("FirstRun"))
            {
                NativeIMP.AnalysisHelper.OnEnterApp();
            }
        }

        public void onBack()
        {
            if (Preferences.ContainsKey("FirstRun"))
            {
                NativeIMP.AnalysisHelper.OnExitApp();
            }
        }
    }
}
