/*
 * Shows a transparent two-button confirmation dialog and reports the choice to PermissionsModel
 * under the caller's requestId. Plain text travels as intent extras. Formatted text goes through
 * the static sp field instead: OpenActivity sets or clears it just before starting the screen, and
 * OnCreate reads it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserShared.Native.NativeIMP;
using SuperBrowser.App;
using SuperBrowser.Attr;
using SuperBrowser.Model;

namespace SuperBrowser.App
{
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.Transparent")]
    [FinishAnimFade]
    public class PermissionActivity : BaseActivity
    {
        static TextView tx;
        /// <summary>
        /// Static because the formatted builder is not put into the intent. It therefore holds the
        /// text of only one pending dialog at a time.
        /// </summary>
        static SpannableStringBuilder sp;

        public PermissionActivity() : base()
        {
        }

        string requestId;
        bool isConfirm;
        private bool isAgreement { get; set; }

        public static void OpenActivity(Context context, string requestId, string content, string leftText, string rightText, string title = "")
        {
            var intent = Createintent(context, typeof(PermissionActivity));
            intent.PutExtra("requestId", requestId);
            intent.PutExtra("content", content);
            intent.PutExtra("leftText", leftText);
            intent.PutExtra("rightText", rightText);
            intent.PutExtra("title", title);
            // Clearing sp makes the plain content string show, instead of formatted text left over
            // from an earlier call.
            sp = null;
            context.StartActivity(intent);
        }

        public static void OpenActivity(Context context, SpannableStringBuilder spb, string requestId, string leftText, string rightText, string title)
        {
            var intent = Createintent(context, typeof(PermissionActivity));
            intent.PutExtra("requestId", requestId);
            intent.PutExtra("leftText", leftText);
            intent.PutExtra("rightText", rightText);
            intent.PutExtra("title", title);
            // This overload sends no "content" extra, so the label's plain text is null until the
            // formatted text replaces it.
            sp = spb;
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            requestId = Intent.GetStringExtra("requestId");
            var title = Intent.GetStringExtra("title");
            var content = Intent.GetStringExtra("content");
            var leftText = Intent.GetStringExtra("leftText");
            var rightText = Intent.GetStringExtra("rightText");

            SetContentView(Resource.Layout.PermissionActivity);
            var rightBtn = (TextView)FindViewById(Resource.Id.PermissionActivity_RightBtn);
            var leftBtn = (TextView)FindViewById(Resource.Id.PermissionActivity_LeftBtn);
            var contentLbl = (TextView)FindViewById(Resource.Id.PermissionActivity_Content);
            var titleLbl = (TextView)FindViewById(Resource.Id.PermissionActivity_Title);
            titleLbl.Text = title;
            leftBtn.Text = leftText;
            rightBtn.Text = rightText;
            contentLbl.Text = content;
            if (sp != null)
            {
                leftBtn.Text = leftText;
                rightBtn.Text = rightText;
                // LinkMovementMethod makes click spans in the formatted text respond to taps, and
                // tapped links are highlighted in white.
                contentLbl.MovementMethod = LinkMovementMethod.Instance;
                contentLbl.TextFormatted = sp;
                contentLbl.SetHighlightColor(Android.Graphics.Color.White);
            }
            rightBtn.Click += OnClickAccept;
            leftBtn.Click += OnClickNotAccept;

        }

        private void GoToServiceAgreement(string uri)
        {
            CommonWebActivity.OpenActivity(this, uri, true, true);
        }

        // 同意使用超级浏览器服务按钮监听
        private void OnClickAccept(object sender, EventArgs e)
        {
            isConfirm = true;
            Finish();
        }

        // 不同意，直接退出程序
        private void OnClickNotAccept(object sender, EventArgs e)
        {
            isConfirm = false;
            Finish();
        }
        /// <summary>
        /// The result is reported on every call to Finish. isConfirm is true only after the right
        /// button and otherwise stays false, so any other way of finishing counts as a refusal.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            PermissionsModel.OnFinish(requestId, isConfirm);
        }
    }
}
