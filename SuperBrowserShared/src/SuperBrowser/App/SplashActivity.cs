using System.Threading.Tasks;
using Android.App;
using Android.OS;
using SuperBrowser.Attr;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;
using Xamarin.Essentials;

namespace SuperBrowser.App
{
    /// <summary>
    /// The launcher screen. On the first run it sets the FirstRun preference and runs
    /// AndroidApp.Init (later runs do that in AndroidApp.OnCreate), starts the push service once
    /// a process, waits for the app's start-up (and, the first time in a process, the jobs it
    /// began: the advertisement fetch) and goes on: the guide tour until it was shown,
    /// then the stored advertisement, then sign-in for a guest or the main screen.
    /// </summary>
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, NoHistory = true)]
    public class SplashActivity : BaseActivity
    {
        static bool sIsPushInited;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            bool isFirstRun = !Preferences.ContainsKey("FirstRun");
            if (isFirstRun)
            {
                Preferences.Set("FirstRun", true);
                AndroidApp.This.Init(AndroidApp.This.processName);
            }
            LocalClientConfig.IsFirstRun = isFirstRun;

            bool isAppStart = !sIsPushInited;
            if (!sIsPushInited)
            {
                sIsPushInited = true;
                AliyunPushReceiver.Init(AndroidApp.This);
            }
            AliyunPushReceiver.OnCreateSplashActivity();

            Task.Run(() =>
            {
                AndroidApp.WaitInit();
                if (isAppStart)
                {
                    TaskHelpers.WaitRunning();
                }
                AndroidApp.RunOnUiThread(GotoNext);
            });
        }

        private void GotoNext()
        {
            if (IsFinishing)
            {
                return;
            }
            if (!LocalClientConfig.IsShowGuide)
            {
                GuideActivity.OpenActivity(this);
            }
            else if (AdvertisementActivity.mobileHome != null)
            {
                AdvertisementActivity.OpenActivity(this);
            }
            else if (UserModel.IsGuest)
            {
                LoginActivity.OpenActivity(this, false);
            }
            else
            {
                MainActivity.OpenActivity(this);
            }
            Finish();
        }
    }
}
