using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using SuperBrowser.Widget;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;

namespace SuperBrowser.App
{
    /// <summary>
    /// The main screen: the admin site's workbench page in a CommonWebView, for a signed-in user.
    /// On the first run it asks for the permissions (GotoSetting). Back walks the page's history,
    /// then sends the app to the background. The page's account switch opens the switch screen.
    /// </summary>
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTask,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class MainActivity : BaseActivity, IChangeUserObserver
    {
        private CommonWebView webview;

        public static MainActivity Instance { get; private set; }

        public static void OpenActivity(Context context)
        {
            var intent = Createintent(context, typeof(MainActivity));
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (IsFinishing)
            {
                return;
            }
            Instance = this;
            UserModel.AddChangeUserObserver(this);
            SetContentView(Resource.Layout.activity_main);
            webview = FindViewById<CommonWebView>(Resource.Id.common_webview);
            webview.LoadUrl(ServerApiConfig.GetAdminUrl("index.html#/workbench"));
            GotoSetting();
        }

        public override void OnBackPressed()
        {
            if (webview != null && webview.CanGoBack())
            {
                webview.GoBack();
            }
            else
            {
                MoveTaskToBack(true);
            }
        }

        protected override void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
            UserModel.RemoveChangeUserObserver(this);
            base.OnDestroy();
        }

        public void OnShowSwitch(string userId, string companyId, string companyName, string token)
        {
            SwitchLoadingActivity.OpenActivity(this, userId, companyId, companyName, token);
        }

        public void OnCloseSwitch()
        {
        }
    }
}
