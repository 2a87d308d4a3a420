/*
 * Shows a transparent pop-up list of actions for one request and reports the user's choice to
 * CommonLongTouchBoxListBoxModel. OpenActivity passes a request id, a title and item strings.
 * OnCreate first lets the model handle the request; if the model returns true, the screen closes
 * before any layout is set. Otherwise each item becomes a divider plus a row with an icon and a
 * label. Tapping an enabled row sends its tag through OnAction and closes, the confirm view closes
 * with no action, and every close ends with OnFinish for the same request id.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using SuperBrowser.Helpers;
using SuperBrowser.Attr;
using SuperBrowserShared.Model;
using Newtonsoft.Json.Linq;
using System;
using Java.Net;

namespace SuperBrowser.App
{

    /// <summary>
    /// The transparent theme makes this screen look like a dialog over the previous one;
    /// FinishAnimFade makes BaseActivity.Finish play the fade-out.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.Transparent")]
    [FinishAnimFade]
    public class CommonLongTouchListBoxActivity : BaseActivity
    {

        bool isConfirm = false;

        /// <summary>
        /// Each item is "tag#label#iconResourceId", with an optional fourth part "true" or "false";
        /// the array travels as a string-array extra.
        /// </summary>
        public static void OpenActivity(Context context, string requestId, string title, string[] items)
        {
            JObject ret = new JObject();

            var intent = Createintent(context, typeof(CommonLongTouchListBoxActivity));
            intent.PutExtra("requestId", requestId);

            intent.PutExtra("title", title);
            intent.PutExtra("items", items);


            context.StartActivity(intent);


        }

        /// <summary>
        /// Read from the intent in OnCreate and sent with every report to the model, so each
        /// callback pairs with the request that opened the screen.
        /// </summary>
        string requestId;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Touches outside the window do not close the screen, so it ends only through the
            // confirm view or an enabled row.
            this.SetFinishOnTouchOutside(false);

            requestId = this.Intent.GetStringExtra("requestId");

            // The model decides first; returning true closes the screen at once, and Finish still
            // reports OnFinish for this request.
            if(SuperBrowser.Model.CommonLongTouchBoxListBoxModel.OnCreate(this, this.requestId))
            {
                this.Finish();

                return;
            }

            SetContentView(Resource.Layout.common_long_touch_list_box_activity);

            this.FindViewById(Resource.Id.tv_confirm).Click += Layout_Click;
            var items = this.Intent.GetStringArrayExtra("items");
            var title = this.Intent.GetStringExtra("title");

            TextView tv_title = (TextView)FindViewById(Resource.Id.tv_title);

            //计算文字宽
            float textsize = tv_title.TextSize;
            var px = AndroidHelper.DipToPx(AndroidApp.This, textsize);
            var taxt_wpx = AndroidHelper.PxToDip(AndroidApp.This, textsize);
            var wpx = Resources.DisplayMetrics.Density;
            tv_title.Text = title;

            LinearLayout lineay_container = (LinearLayout)FindViewById(Resource.Id.llContainer);

            // Example: "open#Open#123#false" gives tag "open", label "Open", icon resource 123 and
            // a disabled row. Items with fewer than three parts are skipped, with no row and no
            // divider.
            foreach (var item in items)
            {
                string[] arr= item.Split("#");

                if (arr.Length >= 3)
                {
                    bool isEnabled = true;

                    if (arr.Length >= 4)
                    {
                        // TryParse sets isEnabled to false for anything but "true" or "false"
                        // (case ignored), so a fourth part such as "yes" disables the row.
                        bool.TryParse(arr[3], out isEnabled);
                    }

                    if(arr[1].Equals( "账号授权"))
                    {
                        var permission = UserModel.Permission;
                        

                        // The comparison with false keeps a null permission from disabling the
                        // row, because the null-conditional chain then yields null; only
                        // permission text lacking ACCT_MANAGE disables it.
                        if (permission?.ToString()?.Contains("ACCT_MANAGE") == false)
                        {
                            isEnabled = false;

                         
                        }
                    }

                    if (arr[1].Equals("清除所有缓存"))
                    {
                        var permission = UserModel.Permission;

                        // Same rule as above, for the cache-clearing label and ACCT_CLEAR_CACHE.
                        if (permission?.ToString()?.Contains("ACCT_CLEAR_CACHE") == false)
                        {
                            isEnabled = false;
                        }
                    }
                    // Divider above each row: 1dp high, light grey, with 20dp side margins and 6dp
                    // above and below.
                    var line = new View(this);
                    line.SetBackgroundColor(Android.Graphics.Color.ParseColor("#fff6f6f6"));
                         
                    var param = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent);

                    param.Height = (int)Android.Util.TypedValue.ApplyDimension(
                        Android.Util.ComplexUnitType.Dip,
                        1,
                        Resources.DisplayMetrics);

                    line.LayoutParameters = param;

                    param.SetMargins(
                                    AndroidHelper.DipToPx(AndroidApp.This, 20),
                                    AndroidHelper.DipToPx(AndroidApp.This, 6),
                                    AndroidHelper.DipToPx(AndroidApp.This, 20),
                                    AndroidHelper.DipToPx(AndroidApp.This, 6));

                   

                    lineay_container.AddView(line);

                    // The row container carries the item's tag, which Container_Click reads when
                    // the row is tapped.
                    LinearLayout llBg = new LinearLayout(this);
                    llBg.Tag = arr[0];
                    llBg.Orientation = Orientation.Horizontal;

                    lineay_container.AddView(llBg);


                    // The third part must be an integer resource id; int.Parse throws on anything
                    // else, which ends OnCreate at this point.
                    int icoId = int.Parse(arr[2]);
                    ImageView imgIdx = new ImageView(this);
                    imgIdx.SetImageResource(icoId);
                    var imgparmIdx = new LinearLayout.LayoutParams(
                        LinearLayout.LayoutParams.MatchParent,
                        LinearLayout.LayoutParams.WrapContent);

                    imgparmIdx.SetMargins(
                                    AndroidHelper.DipToPx(AndroidApp.This, 20),
                                    AndroidHelper.DipToPx(AndroidApp.This, 7),
                                    AndroidHelper.DipToPx(AndroidApp.This, 0),
                                    AndroidHelper.DipToPx(AndroidApp.This, 0));

                    // The icon is a fixed 15dp square, 20dp from the left and 7dp from the top.
                    imgparmIdx.Height = (int)Android.Util.TypedValue.ApplyDimension(
                    Android.Util.ComplexUnitType.Dip,
                    15,
                    Resources.DisplayMetrics);

                    imgparmIdx.Width = (int)Android.Util.TypedValue.ApplyDimension(
                    Android.Util.ComplexUnitType.Dip,
                    15,
                    Resources.DisplayMetrics);

                    imgIdx.LayoutParameters = imgparmIdx;
                    llBg.AddView(imgIdx);

                    var lp = new LinearLayout.LayoutParams(
                        LinearLayout.LayoutParams.MatchParent,
                        LinearLayout.LayoutParams.WrapContent);

                    lp.SetMargins(
                        AndroidHelper.DipToPx(AndroidApp.This, 15),
                        AndroidHelper.DipToPx(AndroidApp.This, 0),
                        AndroidHelper.DipToPx(AndroidApp.This, 0),
                        AndroidHelper.DipToPx(AndroidApp.This, 0));
             
                    TextView tvIdx = new TextView(this);
                    tvIdx.Text = arr[1];
                    tvIdx.TextSize = 14;
                    tvIdx.Tag = arr[0];
                    tvIdx.Gravity = GravityFlags.CenterVertical|GravityFlags.Left;
                    // Each label is 30dp high, vertically centred, 15dp right of the icon, at text
                    // size 14.
                    lp.Height = (int)Android.Util.TypedValue.ApplyDimension(
                        Android.Util.ComplexUnitType.Dip,
                        30,
                        Resources.DisplayMetrics);

                    // Only enabled rows get a click handler; disabled ones are drawn grey and
                    // ignore taps.
                    if (isEnabled)
                    {
                        tvIdx.SetTextColor(Android.Graphics.Color.ParseColor("#222222"));

                        llBg.Click += Container_Click;
                    }
                    else
                    {
                        tvIdx.SetTextColor(Android.Graphics.Color.ParseColor("#CCCCCC"));
                    }

                    tvIdx.LayoutParameters = lp;

                    llBg.AddView(tvIdx);
                    
                }
            }

            // Closing divider under the last row, with the same height and margins as the others.
            var lastLine = new View(this);
            var lastLp = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent);

            lastLp.Height = (int)Android.Util.TypedValue.ApplyDimension(
                Android.Util.ComplexUnitType.Dip,
                1,
                Resources.DisplayMetrics);

            lastLine.LayoutParameters = lastLp;

            lastLp.SetMargins(
                            AndroidHelper.DipToPx(AndroidApp.This, 20),
                            AndroidHelper.DipToPx(AndroidApp.This, 6),
                            AndroidHelper.DipToPx(AndroidApp.This, 20),
                            AndroidHelper.DipToPx(AndroidApp.This, 6));
            lineay_container.AddView(lastLine);
        }

        /// <summary>
        /// The confirm view closes without a choice, so the model receives only OnFinish.
        /// </summary>
        void Layout_Click(object sender, EventArgs e)
        {
            Finish();
        }
        void Tv_Click(object sender, EventArgs e)
        {
            var tv = (TextView)sender;

            SuperBrowser.Model.CommonLongTouchBoxListBoxModel.OnAction(this.requestId, tv.Tag?.ToString());
            Finish();
        }

        /// <summary>
        /// Reads the tag from the tapped row container. OnAction runs before Finish, so the model
        /// gets the choice first and then OnFinish for the same request.
        /// </summary>
        void Container_Click(object sender, EventArgs e)
        {
            var ll = (View)sender;

            SuperBrowser.Model.CommonLongTouchBoxListBoxModel.OnAction(this.requestId, ll.Tag?.ToString());
            Finish();
        }
        /// <summary>
        /// Every close path, including confirm and outside exits, reports to the list box model;
        /// a close without a choice answers null.
        /// </summary>
        public override void Finish()
        {
            // base.Finish here also unregisters the user observer and plays the fade. If
            // BaseActivity.OnCreate finishes a guest, requestId has not been read yet, so OnFinish
            // then receives a null id.
            base.Finish();
            SuperBrowser.Model.CommonLongTouchBoxListBoxModel.OnFinish(requestId, null);
        }

    }
}
