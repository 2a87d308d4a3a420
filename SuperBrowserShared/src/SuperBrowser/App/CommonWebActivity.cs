/*
 * Opens a url in a CommonWebView on its own screen. The login check and the title bar are set for
 * each launch through intent extras.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SuperBrowser.Widget;

namespace SuperBrowser.App
{
    /// <summary>
    /// A web page on a screen of its own (a page the admin site opens, a notice, an agreement).
    /// notCheckLogin lets a guest see it; showTitleBar shows the title bar, whose back button
    /// closes the screen.
    /// </summary>
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateHidden)]
    public class CommonWebActivity : BaseActivity
    {
        private CommonWebView webview;

        /// <summary>
        /// The flags go in the intent so that IsNeedCheckLogin and OnCreate can read them back,
        /// even when the screen is recreated.
        /// </summary>
        public static void OpenActivity(Context context, string url, bool notCheckLogin, bool showTitleBar)
        {
            var intent = Createintent(context, typeof(CommonWebActivity));
            intent.PutExtra("url", url);
            intent.PutExtra("notCheckLogin", notCheckLogin);
            intent.PutExtra("showTitleBar", showTitleBar);
            context.StartActivity(intent);
        }

        protected override bool IsNeedCheckLogin()
        {
            // A missing extra reads as false, so the login check is needed by default.
            return !Intent.GetBooleanExtra("notCheckLogin", false);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CommonShowUrlView);
            webview = FindViewById<CommonWebView>(Resource.Id.CommonShowUrlView_webview);
            // The view gets the same flag that the screen's own check uses.
            webview.SetNotCheckLogin(Intent.GetBooleanExtra("notCheckLogin", false));

            // Only a true flag changes the title bar's visibility here; otherwise it keeps
            // whatever the layout sets.
            if (Intent.GetBooleanExtra("showTitleBar", false))
            {
                FindViewById<RelativeLayout>(Resource.Id.topTitle).Visibility = ViewStates.Visible;
                FindViewById<ImageView>(Resource.Id.toptitile_back).Click += (s, e) => Finish();
            }
            webview.LoadUrl(Intent.GetStringExtra("url"));
        }

        public override void OnBackPressed()
        {
            // webview stays null until OnCreate finds it. While the page has history, back steps
            // through it before the screen closes.
            if (webview != null && webview.CanGoBack())
            {
                webview.GoBack();
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}
