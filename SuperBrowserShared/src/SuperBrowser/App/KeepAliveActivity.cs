/*
 * A transparent-themed activity that starts KeepAliveService whenever it is created and then
 * closes at once. It launches SplashActivity as a new task with the main action and launcher
 * category only when the intent's From extra is KeepAliveService and this activity is the root of
 * its task. Otherwise it just finishes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;


namespace SuperBrowser.App
{
    [Activity(Label = "@string/app_name", Name = "com.welvozo.smanager.KeepAliveActivity", Theme = "@style/AppTheme.Transparent", Process = "com.welvozo.superbrowser", Exported = true)]
    public class KeepAliveActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            KeepAliveService.StartService();
            if (Intent.GetStringExtra("From") == "KeepAliveService")
            {
                if (!IsTaskRoot)
                {
                    Finish();
                    return;
                }

                Intent launchIntent = new Intent(this, typeof(SplashActivity));
                launchIntent.SetFlags(ActivityFlags.NewTask);
                launchIntent.AddCategory(Intent.CategoryLauncher);
                launchIntent.SetAction(Intent.ActionMain);
                StartActivity(launchIntent);
            }
            Finish();
        }
    }
}
