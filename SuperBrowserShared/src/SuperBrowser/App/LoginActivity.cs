/*
 * Hosts the admin site's login page in a CommonWebView and reacts to a completed login.
 * OpenActivity passes a canGoBack flag through the intent. OnCreate reads it back, and
 * OnBackPressed uses it to choose between sending the task to the background and normal web or
 * activity back navigation. A message set beforehand through SetupLogOutMsg is appended to the
 * login URL. After login the main screen opens and the advertisement page text is fetched and
 * cached in local storage. ContructAgreement separately assembles styled agreement text with
 * tappable links.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Widget;
using Newtonsoft.Json.Linq;
using SuperBrowser.Attr;
using SuperBrowser.Helpers;
using SuperBrowser.Model;
using SuperBrowser.Widget;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using static SuperBrowserShared.Native.NativeIMP;
using SuperBrowserShared.Network;

namespace SuperBrowser.App
{
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, SingleUser = true)]
    public class LoginActivity : BaseActivity
    {
        /// <summary>
        /// Defaults to true when the intent carries no extra, matching the default in OpenActivity.
        /// </summary>
        private bool canGoBack = true;
        private CommonWebView webview;

        public static void OpenActivity(Android.Content.Context context, bool canGoBack = true)
        {
            UserModel.OnCloseSwitch();
            var intent = Createintent(context, typeof(LoginActivity));
            intent.PutExtra("canGoBack", canGoBack);
            context.StartActivity(intent);
        }
        public static void SetupLogOutMsg(string msg)
        {
            logoutMsg = msg;
        }
        /// <summary>
        /// Static so SetupLogOutMsg can set it before the activity exists.
        /// </summary>
        private static string logoutMsg = "";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            canGoBack = Intent.GetBooleanExtra("canGoBack", true);
            SetContentView(SuperBrowser.Resource.Layout.activity_login);
            webview = FindViewById<CommonWebView>(SuperBrowser.Resource.Id.common_webview);
           
            var url = ServerApiConfig.GetAdminUrl("index.html#/login");
            if (!string.IsNullOrEmpty(logoutMsg))
            {
                // The query comes after the hash route, so it ends up inside the URL fragment
                // rather than the server-side query string.
                url += "?message=" + logoutMsg;
            }
            webview.LoadUrl(url);
            UpdaterHelper.CheckNewVersion(true);
        }
        void CheckPermission(bool ret)
        {
            // Nothing happens when ret is false; on true the authorisation status is set to 1
            // before the permissions in needPermissions are requested.
            if (ret)
            {//修改状态授权成功;
                AuthoModule.ChangeStatus(1);
                PermissionsModel.RequestPermissiones(this, needPermissions.ToArray());
            }
        }
        void ContructAgreement(SpannableStringBuilder spannableStringBuilder, TextView textView)
        {
            string welcome, content, tips, privacy, permission;
            welcome = GetString(SuperBrowser.Resource.String.welcome_tips);
            content = GetString(SuperBrowser.Resource.String.agreement_tips);
            tips = GetString(SuperBrowser.Resource.String.agreement_tips_1);
            privacy = GetString(SuperBrowser.Resource.String.encryption_tips_1);
            permission = GetString(SuperBrowser.Resource.String.permission);
            var fullstr = "";
            SpannableHelper.Append(spannableStringBuilder, permission);
            spannableStringBuilder.Append("\n\n");

            SpannableHelper.Append(spannableStringBuilder, welcome);
            SpannableHelper.AppendBlod(spannableStringBuilder, 0);
            spannableStringBuilder.Append("\n\n");
            SpannableHelper.Append(spannableStringBuilder, content);
            // Snapshot taken before the links are appended, so the positions searched below refer
            // only to the permission, welcome and content text.
            fullstr = spannableStringBuilder.ToString();

            // Bolds the first and the last occurrence of the privacy title within that text; if it
            // appears only once, both calls target the same position.
            SpannableHelper.ChangeBlod(spannableStringBuilder, textView, fullstr, privacy, fullstr.IndexOf(privacy));
            SpannableHelper.ChangeBlod(spannableStringBuilder, textView, fullstr, privacy, fullstr.LastIndexOf(privacy));

            spannableStringBuilder.Append("\n\n");
            SpannableHelper.Append(spannableStringBuilder, "如您同意");
            // spanStart and spanEnd bracket the agreement title so the colour and tap target cover
            // just that span.
            int spanStart = spannableStringBuilder.Length();
            SpannableHelper.Append(spannableStringBuilder, "《超级浏览器用户服务协议》");
            int spanEnd = spannableStringBuilder.Length();
            // Both links use the RGB colour (2, 167, 240) and call GoToServiceAgreement with their
            // own URL: ServerApiConfig.protocol for the service agreement and
            // ServerApiConfig.privacyservice for the privacy title.
            SpannableHelper.Append(spannableStringBuilder, spanStart, new Color(2, 167, 240));
            SpannableHelper.Append(spannableStringBuilder, spanStart, spanEnd, GoToServiceAgreement, ServerApiConfig.protocol);

            spanStart = spannableStringBuilder.Length();
            SpannableHelper.Append(spannableStringBuilder, privacy);
            spanEnd = spannableStringBuilder.Length();
            SpannableHelper.Append(spannableStringBuilder, spanStart, new Color(2, 167, 240));
            SpannableHelper.Append(spannableStringBuilder, spanStart, spanEnd, GoToServiceAgreement, ServerApiConfig.privacyservice);


            spannableStringBuilder.Append("，请点击\"同意\"开始使用我们的产品和服务。");
        }

        private void GoToServiceAgreement(string uri)
        {
            CommonWebActivity.OpenActivity(this, uri, true, true);
        }
        private void GetAdvertisementPage()
        {
            TaskHelpers.Run(() =>
            {
                var ret = SEMSServerAPI.GetAdvertisementPage();
                // Stores only when the response is non-null and has at least one entry; the
                // instructions value is kept as the text ToString gives for that JSON token, under
                // the key AdvertisementPage.
                if (ret != null && ret.Count > 0)
                {
                    LocalStorageModel.SetLocalStorage("AdvertisementPage", ret["instructions"].ToString());
                }
            });
        }
        public override void OnLogin(JObject result, bool isLocalLogin)
        {
            // The main screen is started before the base login handling runs; the advertisement
            // fetch comes last.
            MainActivity.OpenActivity(this);
            base.OnLogin(result, isLocalLogin);
            GetAdvertisementPage();
        }
        public override void OnBackPressed()
        {
            if (!canGoBack)
            {
                // With going back disabled, back moves the whole task to the background instead of
                // leaving the login screen.
                MoveTaskToBack(true);
            }
            else
            {
                // Web history is unwound first; back closes the activity normally only when the
                // web view has no history left.
                if (webview.CanGoBack())
                    webview.GoBack();
                else
                    base.OnBackPressed();
            }
        }
    }
}
