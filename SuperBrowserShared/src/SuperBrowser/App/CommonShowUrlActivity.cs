/*
 * Shows one web page in a single-instance screen. OpenActivity packs the URL, a flag and a
 * login-check switch into the intent, and OnCreate or OnNewIntent hands them to the embedded web
 * view.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SuperBrowser.App;
using SuperBrowser.Attr;
using SuperBrowser.Widget;

namespace SuperBrowser.App
{
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        WindowSoftInputMode = SoftInput.StateHidden, SingleUser = true)]
    public class CommonShowUrlActivity : BaseActivity
    {
        CommonWebView commonWebView;

        /// <summary>
        /// notCheckLogin defaults to false, so a caller must pass true to open a page without login
        /// checks, as the advertisement screen does.
        /// </summary>
        public static void OpenActivity(Android.Content.Context context, int flag, string linkuri, bool notCheckLogin = false)
        {
            var intent = Createintent(context, typeof(CommonShowUrlActivity));
            intent.PutExtra("url", linkuri);
            intent.PutExtra("flag", flag);
            intent.PutExtra("notCheckLogin", notCheckLogin);
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CommonShowUrlView);
            var url = Intent.GetStringExtra("url");
            var flag = Intent.GetIntExtra("flag", 0);

            commonWebView = FindViewById<SuperBrowser.Widget.CommonWebView>(Resource.Id.CommonShowUrlView_webview);
            commonWebView.SetNotCheckLogin(Intent.GetBooleanExtra("notCheckLogin", false));

            var topTitle = FindViewById<RelativeLayout>(Resource.Id.topTitle);
            topTitle.Visibility = ViewStates.Visible;
            var back = FindViewById<ImageView>(Resource.Id.toptitile_back);
            // The back arrow always opens the main screen and closes this one, rather than
            // returning to whatever screen opened it.
            back.Click += (s, e) =>
            {
                MainActivity.OpenActivity(this);
                Finish();
            };

            commonWebView.LoadUrl(url);
        }

        /// <summary>
        /// The single instance screen opened again shows the link it is opened with.
        /// </summary>
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            // Replacing Intent makes later reads of Intent return the newest extras. Without it,
            // Intent would still hold the extras from the first launch.
            Intent = intent;
            commonWebView.SetNotCheckLogin(intent.GetBooleanExtra("notCheckLogin", false));
            commonWebView.LoadUrl(intent.GetStringExtra("url"));
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();

        }

        public override void Finish()
        {
            base.Finish();
        }
    }
}
