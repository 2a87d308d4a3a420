/*
 * Loading screen for switching the signed-in user or company. It opens an admin web page that
 * carries the target ids and token, and it registers as a user-change observer. It calls Finish
 * after a login while visible, after a logout once the screen is resumed, or when the switch is
 * closed. Finish removes the observer and opens the main screen.
 */
using System;
using Android.Content;
using Android.OS;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Attr;
using SuperBrowser.Widget;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;

namespace SuperBrowser.App
{
    [NotCheckLogin]
    [Android.App.Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        WindowSoftInputMode = Android.Views.SoftInput.StateHidden, SingleUser = true)]
    public class SwitchLoadingActivity : BaseActivity, IChangeUserObserver
    {
        CommonWebView webview;
        /// <summary>
        /// isPause and isLogout together decide whether returning to the screen closes it.
        /// canGoBack becomes false after a logout.
        /// </summary>
        bool isPause;
        bool isLogout;
        bool canGoBack = true;

        public static void OpenActivity(Context context, string userId, string companyId, string companyName, string token)
        {
            var intent = Createintent(context, typeof(SwitchLoadingActivity));
            intent.PutExtra("userId", userId);
            intent.PutExtra("companyId", companyId);
            intent.PutExtra("companyName", companyName);
            intent.PutExtra("token", token);
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SwitchLoadingActivity);
            webview = FindViewById<CommonWebView>(Resource.Id.webview);
            UserModel.AddChangeUserObserver(this);
            var intent = Intent;
            var userId = intent.GetStringExtra("userId");
            var companyId = intent.GetStringExtra("companyId");
            var companyName = intent.GetStringExtra("companyName");
            var token = intent.GetStringExtra("token");
            // Each value is escaped and null becomes empty, so a company name "A&B" is sent as
            // "A%26B" and cannot break the query.
            webview.LoadUrl(ServerApiConfig.GetAdminUrl("index.html#/switch/await?user_id_switch=" + Uri.EscapeDataString(userId ?? "") + "&company_id_switch=" + Uri.EscapeDataString(companyId ?? "") + "&company_name=" + Uri.EscapeDataString(companyName ?? "") + "&token=" + Uri.EscapeDataString(token ?? "")));
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        public override void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnRestoreInstanceState(savedInstanceState, persistentState);
        }

        protected override void OnPause()
        {
            isPause = true;
            base.OnPause();
        }

        protected override void OnResume()
        {
            // A logout that arrived while the screen was paused closes it on return, before the
            // base resume runs.
            if (isPause && isLogout)
            {
                Finish();
            }
            base.OnResume();
            isPause = false;
        }

        public override void OnLogin(JObject result, bool isLocalLogin)
        {
            isLogout = false;
            // When the screen is paused, a login does not close it. The login also clears
            // isLogout, so OnResume leaves the screen open.
            if (!isPause)
            {
                Finish();
            }
            base.OnLogin(result, isLocalLogin);
        }

        public override void Finish()
        {
            // Every exit leads to the main screen, because Finish always opens it after removing
            // the observer.
            base.Finish();
            UserModel.RemoveChangeUserObserver(this);
            MainActivity.OpenActivity(this);
        }

        public override void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
        {
            // After a logout the back key is ignored, so the user cannot leave this screen that
            // way.
            canGoBack = false;
            isLogout = true;
            base.OnLogout(userId, type, msg, isJumpToLoginPage);
        }

        public override void OnBackPressed()
        {
            if (canGoBack)
                base.OnBackPressed();
        }

        public void OnShowSwitch(string userId, string companyId, string companyName, string token)
        {
        }

        public void OnCloseSwitch()
        {
            Finish();
        }
    }
}
