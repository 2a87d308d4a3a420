/*
 * Holds the behaviour shared by the app's screens: a login gate, permission prompting and
 * recording, forwarding of results, and a close animation. OnCreate registers the screen as a user
 * observer. A guest on a screen without NotCheckLogin is sent to login and the screen closes;
 * Finish and OnDestroy both unregister it. Granted permissions live in the static _grandtedList,
 * which is filled from local storage under "GrantedPermission" and by OnRequestPermissionsResult,
 * which writes it back. GotoSetting reads that list to decide what to ask for next, and permission
 * and activity results reach subscribers as ActivityResultArg events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Runtime;
using Newtonsoft.Json.Linq;
using Android.Content.PM;
using AndroidX.Core.View;
using Android.Content.Res;
using Xamarin.Essentials;
using SuperBrowser.Helpers;
using SuperBrowser.Model;
using SuperBrowserShared.Model;
using SuperBrowserShared.Config;
using SuperBrowser.Attr;

namespace SuperBrowser.App
{
    /// <summary>
    /// Base for every screen in the app: registers itself as a user observer on create, sends
    /// guests to login unless the class carries NotCheckLogin, and unregisters in Finish or at destroy.
    /// </summary>
    public class BaseActivity : Activity, IUserObserver
    {
        /// <summary>
        /// Set in OnResume, so it names the screen most recently resumed; nothing here clears it
        /// when that screen pauses or closes.
        /// </summary>
        public static BaseActivity currentActivity { get; private set; }

        public int port = -1;
        public static bool IsConnect = false;
        /// <summary>
        /// A context that is not an Activity, such as the application, gets NewTask, because
        /// Android will not start an activity from such a context without that flag.
        /// </summary>
        public static Intent Createintent(Context context, Type type)
        {
            Intent intent = new Intent(context, type);
            if (!(context is Activity))
            {
                intent.SetFlags(
                ActivityFlags.NewTask);
            }
            return intent;
        }
        /// <summary>
        /// Reads back the comma-joined list that OnRequestPermissionsResult stores under the same
        /// key.
        /// </summary>
        private string[] GrantedPermission
        {
            get {
                return LocalStorageModel.GetLocalStorage("GrantedPermission").Split(',');
            }
        }
        /// <summary>
        /// GotoSetting checks these in this order and prompts for only the first one still missing
        /// per call.
        /// </summary>
        public static List<string> needPermissions = new List<string>() { "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.INTERNET", "android.permission.ACCESS_WIFI_STATE", "android.permission.ACCESS_NETWORK_STATE", "android.permission.READ_PHONE_STATE" };
        /// <summary>
        /// Static, so grants recorded by any screen are seen by all; GotoSetting fills it from
        /// storage and OnRequestPermissionsResult appends to it.
        /// </summary>
        public static List<string> _grandtedList = new List<string>();
        /// <summary>
        /// Maps three permission names to their own tip strings; any other value, including the
        /// empty string GotoSetting passes for its opening dialog, gets the default tip.
        /// </summary>
        public string GetPermissionTip(string permision)
        {
            switch (permision)
            {
                case "android.permission.INTERNET":
                    return this.GetString(Resource.String.permission_tip_net);
                case "android.permission.READ_PHONE_STATE":
                    return GetString(Resource.String.permission_tip_phone);
                case "android.permission.WRITE_EXTERNAL_STORAGE":
                    return GetString(Resource.String.permission_tip_storage);
                default:
                    return GetString(Resource.String.permission_default_tip);
            }
        }
        /// <summary>
        /// Does nothing unless permissions are listed and this is the first run. With nothing
        /// granted in memory and no earlier request recorded, it either shows the opening dialog
        /// and returns, or loads the stored grants; after that it prompts for at most one missing
        /// permission.
        /// </summary>
        protected virtual void GotoSetting()
        { 
            if (needPermissions != null && needPermissions.Count() > 0 && LocalClientConfig.IsFirstRun)
            {
                var reqCount = LocalStorageModel.GetLocalStorage("RequestPermissiones");
                //首次请求权限，判断当前应用是否拥有权限
                if (_grandtedList.Count == 0 && string.IsNullOrEmpty(reqCount))
                {
                    //第一次拿到权限，如果程序再次退出进入，出现listGrant为null,_grandtedList.count==0
                    var localGrantePermission = LocalStorageModel.GetLocalStorage("GrantedPermission");
                    if (string.IsNullOrEmpty(localGrantePermission))
                    {
                        var title = GetString(Resource.String.permission_remind);
                        // Agreeing stores the request flag first, so later calls skip this dialog,
                        // then asks for every listed permission at once; disagreeing stores
                        // nothing, so the dialog shows again next time.
                        PermissionsModel.ShowDialog(GetPermissionTip(""), "不同意", "同意", ret =>
                        {
                            if (ret)
                            {
                                LocalStorageModel.SetLocalStorage("RequestPermissiones", "1");
                                PermissionsModel.RequestPermissiones(this, needPermissions.ToArray());
                            }
                        }, GetString(Resource.String.permission_remind));
                        // Returns whatever the answer, so no single-permission prompt follows in
                        // the same call.
                        return;
                    }
                    else
                    { 
                        // Restores grants stored by an earlier run, since the static list starts
                        // empty in a new process.
                        _grandtedList = localGrantePermission.Split(",").ToList();
                    }
                }
                foreach (var name in needPermissions)
                {
                    // A permission counts as missing only when CheckNeedPermission returns false
                    // and it is not in the recorded list; the return after the first prompt limits
                    // each call to one prompt.
                    if (!PermissionsModel.CheckNeedPermission(name)&&!_grandtedList.Contains(name))
                    {
                        PermissionsModel.packgeName = "com.welvozo.smanager";
                        PermissionsModel.PopPermission(name, this);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Inherit is false, so only the concrete class is checked and a NotCheckLogin on a base
        /// class does not exempt its subclasses.
        /// </summary>
        protected virtual bool IsNeedCheckLogin()
        {
            var attr = GetType().GetCustomAttributes(typeof(NotCheckLoginAttribute), false);
            return attr?.Length == 0;
        }
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // WaitInit is called only when the screen is being restored from saved state, not on a
            // fresh start.
            if (savedInstanceState != null)
            {
                AndroidApp.WaitInit();

            }
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            UserModel.AddUserObserver(this);

            // The observer was added before this gate and the gate's Finish removes it again. A
            // subclass's OnCreate body still runs after this returns, even when the screen has
            // just been finished here.
            if (IsNeedCheckLogin() && UserModel.IsGuest)
            {
                LoginActivity.OpenActivity(this, true);
                Finish();
            }
        }
        protected override void OnResume()
        {
            // Recorded before base.OnResume, so code running during the resume already sees this
            // screen.
            currentActivity = this;
            base.OnResume();
            Xamarin.Essentials.Platform.OnResume();

            // The push hook runs only once the "FirstRun" preference key exists, whatever its
            // value.
            if (Preferences.ContainsKey("FirstRun"))
            {
                AliyunPushReceiver.OnResumeActivity(this);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            
        }

        protected override void OnDestroy()
        {
            // Also when the system destroys the screen without Finish, as on a configuration change.
            UserModel.RemoveUserObserver(this);
            base.OnDestroy();
        }
        /// <summary>
        /// Shared payload of both result events; info and count are set only for permission
        /// results.
        /// </summary>
        public class ActivityResultArg
        {
            public int reqCode { get; set; }
            public string info { get; set; }
            public Result result { get; set; }
            public int count { get; set; }
        }


        public event EventHandler<ActivityResultArg> onRequestPermissionsResultEvent;

        /// <summary>
        /// Passes the result to Xamarin.Essentials first, then builds the event argument. Example:
        /// permissions [A, B] with results [Granted, Denied] give info "A:Granted,B:Denied,",
        /// result Canceled and count 2, and only A is appended to the granted list.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnumAttribute] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);


            var arg = new ActivityResultArg
            {
                reqCode = requestCode,
                result = Result.Ok,
                count = grantResults.Length
            };
            for (int i = 0; i < grantResults.Length; i++)
            {
                if (grantResults[i] != Permission.Granted)
                {
                    arg.info += permissions[i] + ":Denied,";
                    arg.result = Result.Canceled;
                }
                else
                {
                    arg.info += permissions[i] + ":Granted,";
                    _grandtedList.Add(permissions[i]);
                }
            }
            // The whole list is rewritten to storage, so the stored value matches memory after any
            // grant; an empty list writes nothing.
            if (_grandtedList.Count > 0)
            {
                LocalStorageModel.SetLocalStorage("GrantedPermission",String.Join(",",_grandtedList.ToArray()));
            }
            onRequestPermissionsResultEvent?.Invoke(this, arg);
        }
        /// <summary>
        /// Shows the same agree/disagree dialog as GotoSetting with text from the caller; the
        /// callback goes to the dialog unchanged.
        /// </summary>
        public void OpenPermisionDialog(Action<bool> callback,string content)
        {
            var title = GetString(Resource.String.permission_remind);
            PermissionsModel.ShowDialog(content, "不同意", "同意", callback, GetString(Resource.String.permission_remind));

        }
        public event EventHandler<ActivityResultArg> onActivityResultEvent;

        /// <summary>
        /// Forwards only the request code and result code, not the returned Intent; no argument is
        /// built when nothing is subscribed.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (onActivityResultEvent != null)
            {
                var arg = new ActivityResultArg
                {
                    reqCode = requestCode,
                    result = resultCode,
                };
                onActivityResultEvent(this, arg);
            }
        }

        /// <summary>
        /// Unregisters before closing, so a finished screen gets no more login or logout calls. The
        /// fade transition comes right after base.Finish, where Android expects it, and only for
        /// classes marked FinishAnimFade.
        /// </summary>
        public override void Finish()
        {
            UserModel.RemoveUserObserver(this);
            base.Finish();

            if (GetType().GetCustomAttributes(typeof(FinishAnimFadeAttribute), false)?.Length > 0)
            {
                OverridePendingTransition(Resource.Animation.anim_nothing, Resource.Animation.anim_activity_out);
            }
        }

        /// <summary>
        /// Screens exempt from the login check close themselves after a login once the app is
        /// initialised; guarded screens stay open.
        /// </summary>
        public virtual void OnLogin(JObject result, bool isLocalLogin)
        {
            if (AndroidApp.IsInited && !IsNeedCheckLogin())
            {
                Finish();
            }
        }

        /// <summary>
        /// The reverse of OnLogin: only screens that require login close, and only when the logout
        /// asks to jump to the login page.
        /// </summary>
        public virtual void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
        {
            if (isJumpToLoginPage && IsNeedCheckLogin())
            {
                Finish();
            }
        }

        public virtual void OnPreLogout(string userId)
        {            
        }
      
        public override bool BindService(Intent service, IServiceConnection conn, [GeneratedEnum] Bind flags)
        {
            return base.BindService(service, conn, flags);
        }

        /// <summary>
        /// 透明状体栏
        /// </summary>
        /// <param name="activity"> 当前Activity</param>
        /// <param name="hideStatusBarBackground">
        /// true：把状态栏设置成透明，false：原来状态栏的颜色(具体是什么颜色要看主题，如果是android:windowTranslucentStatus就是黑色半透明的)
        /// </param>
        [Obsolete]
        private static void TranslucentStatusBar(Activity activity, bool hideStatusBarBackground)
        {
            Window window = activity.Window;
            window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            // True clears the translucent flag and paints the status bar transparent; false lays a
            // translucent status bar over the theme colour.
            if (hideStatusBarBackground)
            {
                window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                window.SetStatusBarColor(Color.Transparent);
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
            }
            else
            {
                window.AddFlags(WindowManagerFlags.TranslucentStatus);
                window.DecorView.SystemUiVisibility = StatusBarVisibility.Visible;
            }

            // First child of the content frame; it is null when no content view has been set yet,
            // which the check below handles.
            var mContentChild = (window.FindViewById(Android.Resource.
                 Id.Content) as ViewGroup).GetChildAt(0);
            if (mContentChild != null)
            {
                // 保证 CoordinatorLayout 等布局能满屏显示
                ViewCompat.SetFitsSystemWindows(mContentChild, false);
                // 重新请求 Window Insets
                ViewCompat.RequestApplyInsets(mContentChild);
            }
        }
    }
}
