/*
 * Closing goes through the overridden Finish, so a button, the back key or a superseded request
 * each leads to a CommonDialogModel.OnFinish call with requestId and isConfirm.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SuperBrowser.Attr;
using SuperBrowser.Model;

namespace SuperBrowser.App
{
    /// <summary>
    /// The two-button dialog of CommonDialogModel (the permission dialog's layout): the right
    /// button confirms, the left one and any other close refuse; the answer goes back by request
    /// id. A dialog whose request was replaced closes at once.
    /// </summary>
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.Transparent")]
    [FinishAnimFade]
    public class CommonDialogActivity : BaseActivity
    {
        /// <summary>
        /// Read from the intent in OnCreate, then handed to CommonDialogModel both to check whether
        /// the dialog is still current and to report the answer.
        /// </summary>
        private string requestId;
        /// <summary>
        /// Only OnClickConfirm sets this, and it must be set before Finish because Finish reads it
        /// when it reports.
        /// </summary>
        private bool isConfirm;

        /// <summary>
        /// All five values travel as intent extras under the keys OnCreate reads back.
        /// </summary>
        public static void OpenActivity(Context context, string requestId, string content, string leftText, string rightText, string title)
        {
            var intent = Createintent(context, typeof(CommonDialogActivity));
            intent.PutExtra("requestId", requestId);
            intent.PutExtra("content", content);
            intent.PutExtra("leftText", leftText);
            intent.PutExtra("rightText", rightText);
            intent.PutExtra("title", title);
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            requestId = Intent.GetStringExtra("requestId");
            // On a true result the layout is never set, but Finish still reports, with isConfirm
            // false.
            if (CommonDialogModel.OnCreate(this, requestId))
            {
                Finish();
                return;
            }
            SetContentView(Resource.Layout.PermissionActivity);
            ((TextView)FindViewById(Resource.Id.PermissionActivity_Title)).Text = Intent.GetStringExtra("title");
            ((TextView)FindViewById(Resource.Id.PermissionActivity_Content)).Text = Intent.GetStringExtra("content");
            var leftBtn = (TextView)FindViewById(Resource.Id.PermissionActivity_LeftBtn);
            var rightBtn = (TextView)FindViewById(Resource.Id.PermissionActivity_RightBtn);
            leftBtn.Text = Intent.GetStringExtra("leftText");
            rightBtn.Text = Intent.GetStringExtra("rightText");
            leftBtn.Click += (s, e) => Finish();
            rightBtn.Click += OnClickConfirm;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Checked again each time the screen comes back, since the request may have been
            // replaced in the meantime.
            if (CommonDialogModel.OnCreate(this, requestId))
            {
                Finish();
            }
        }

        private void OnClickConfirm(object sender, EventArgs e)
        {
            isConfirm = true;
            Finish();
        }

        public override void Finish()
        {
            base.Finish();
            CommonDialogModel.OnFinish(requestId, isConfirm);
        }
    }
}
