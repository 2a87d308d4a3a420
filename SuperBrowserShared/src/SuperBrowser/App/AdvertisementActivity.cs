/*
 * Shows a full-screen advertisement with a five-second skip countdown, then sends the user on to
 * the main or login screen. GetAdvertisementPage stores the ad list as JSON text in local storage.
 * Each read of mobileHome, imgUrl or MobileLoc re-parses that text and takes its first entry.
 * OnCreate downloads and stretches the image off the UI thread, starts the shared static timer and
 * records an impression. When the timer finishes it simulates a tap on the skip label, so a
 * timeout, a skip tap and the back key all cancel the timer and leave the screen.
 */
using System;
using System.IO;
using System.Net;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.OS;
using Android.Util;
using SuperBrowser.App;
using SuperBrowser.Attr;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserShared.Native.NativeIMP;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SuperBrowser.App
{
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateHidden, SingleUser = true)]
    public class AdvertisementActivity : BaseActivity
    {
        private TextView mCountDownTextView;
        private bool mCountDownFinished;
        /// <summary>
        /// Static, so it is shared across instances: OnCreate replaces it, and the click, skip and
        /// back handlers cancel whichever timer was created last.
        /// </summary>
        private static MyCountDownTimer mCountDownTimer;

        public static string imgUrl
        {
            get
            {
                if (mobileHome != null)
                    return mobileHome.img;
                return null;
            }
        }

        /// <summary>
        /// Parses the stored JSON on every access and returns only the first entry. A missing or
        /// empty value, or an empty array, gives null.
        /// </summary>
        public static MobileHomePage mobileHome
        {
            get
            {
                var locaJS = SuperBrowserShared.Model.LocalStorageModel.GetLocalStorage("AdvertisementPage", true);
                if (!string.IsNullOrEmpty(locaJS))
                {
                    var pages = JsonConvert.DeserializeObject<List<MobileHomePage>>(locaJS);
                    if (pages != null && pages.Count > 0)
                        return pages[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Zero when there is no ad. OpenScreenPage reports 1 as device-based display and any other
        /// value as user-based display.
        /// </summary>
        public static int MobileLoc
        {
            get
            {
                if (mobileHome != null)
                    return mobileHome.loc;
                return 0;
            }
        }

        public static void OpenActivity(Context context)
        {
            var intent = Createintent(context, typeof(AdvertisementActivity));
            context.StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AdvertisementView);
            var img = (ImageView)FindViewById(Resource.Id.AdvertisementImage);

            var dm = Resources.DisplayMetrics;

            // The image is downloaded off the main thread and shown once it arrives.
            TaskHelpers.Run(() =>
            {
                var bitmap = FitTheScreenSizeImage(GetImageBitmapFromUrl(), dm.WidthPixels, dm.HeightPixels);
                RunOnUiThread(() => img.SetImageBitmap(bitmap));
            });

            mCountDownTextView = (TextView)FindViewById(Resource.Id.AdvertisementCountDown);
            // Acts only when the ad has a link: it records a click on the detail button and stops
            // the countdown so that it cannot trigger skip. It then opens the link in the web
            // screen with the ad's loc as the flag and login checks off, and this screen stays
            // open.
            img.Click += (s, e) =>
            {
                var link = mobileHome?.link;
                if (!string.IsNullOrEmpty(link))
                {
                    OpenScreenPage(true, openScreenClick, "查看详情");
                    mCountDownTimer.Cancel();
                    CommonShowUrlActivity.OpenActivity(this, MobileLoc, link, true);
                }
            };
            mCountDownTextView.Click += OnClickSkip;
            mCountDownTextView.Text = "跳过 5S";
            mCountDownTimer = new MyCountDownTimer(5000, 1000, mCountDownTextView, this);
            mCountDownTimer.Start();
            // Records one impression per creation, then sends the user id and ad id to the server
            // and marks the ad as shown.
            OpenScreenPage(false, openScreen);
            AddInfoConfirm();
            AndroidApp.IsShowAdvertisement = true;
        }

        /// <summary>
        /// 获取广告页
        /// </summary>
        public static void GetAdvertisementPage()
        {
            // The stored ad is cleared first, so a failed or empty response leaves no ad for the
            // next launch. Otherwise the "instructions" value is saved as the text that mobileHome
            // parses.
            TaskHelpers.Run(() =>
            {
                SuperBrowserShared.Model.LocalStorageModel.SetLocalStorage("AdvertisementPage", "", true);
                var result = SEMSServerAPI.GetAdvertisementPage();
                if (result != null && result.Count > 0)
                {
                    var instructions = result["instructions"];
                    SuperBrowserShared.Model.LocalStorageModel.SetLocalStorage("AdvertisementPage", instructions.ToString(), true);
                }
            });
        }

        static string openScreen = "superbrowser_openscreen_page";
        static string openScreenClick = "superbrowser_openscreen_click";

        /// <summary>
        /// The payload has a fixed source, a display mode taken from MobileLoc, and the ad title as
        /// page name (null when there is no ad). A button name is added only for clicks, and key
        /// selects the impression or the click event.
        /// </summary>
        private void OpenScreenPage(bool isClick, string key, string clickName = "")
        {
            var result = new Newtonsoft.Json.Linq.JObject();
            result["sourceSeat"] = "安卓";//来源
            result["mode_type"] = MobileLoc == 1 ? "设备维度" : "用户维度";//展示方式
            result["page_name"] = mobileHome?.title;//页面名称
            if (isClick)
                result["button_name"] = clickName;//点击按钮名称
            AnalysisHelper.RecordCountEvent(key, result);
        }

        /// <summary>
        /// Runs on the calling thread. Any failure, including a NullReferenceException when there
        /// is no ad, is swallowed so that the screen still opens.
        /// </summary>
        public void AddInfoConfirm()
        {
            try
            {
                SEMSServerAPI.AddInfoConfirm(UserModel.UserId, mobileHome.id);
            }
            catch
            {
            }
        }

        public class MobileHomePage
        {
            public int id { get; set; }
            public string title { get; set; }
            public int loc { get; set; }
            public string link { get; set; }
            public string img { get; set; }
            public string show_time_end { get; set; }
        }

        /// <summary>
        /// The context must be an AdvertisementActivity because OnFinish casts it. OnFinish sets
        /// the finished flag before calling the label's click handler, which then navigates away.
        /// </summary>
        public class MyCountDownTimer : CountDownTimer
        {
            private TextView mCountDownTextView;
            private Context context;

            public MyCountDownTimer(long millisInFuture, long countDownInterval, TextView textView, Context context)
                : base(millisInFuture, countDownInterval)
            {
                mCountDownTextView = textView;
                this.context = context;
            }

            public override void OnFinish()
            {
                mCountDownTextView.Text = "跳过 0S";
                ((AdvertisementActivity)context).mCountDownFinished = true;
                mCountDownTextView.CallOnClick();
            }

            public override void OnTick(long millisUntilFinished)
            {
                // Integer division truncates the remaining time, so 3999 ms left shows as 3.
                mCountDownTextView.Text = "跳过 " + (millisUntilFinished / 1000).ToString() + "S";
            }
        }

        public override void Finish()
        {
            base.Finish();
        }

        /// <summary>
        /// 拉伸图片
        /// </summary>
        private static Bitmap FitTheScreenSizeImage(Bitmap bitmap, int ScreenWidth, int ScreenHeight)
        {
            // Width and height are scaled separately, so the image fills the screen and loses its
            // aspect ratio. For example, a 1000×1000 image on a 1080×1920 screen gets factors 1.08
            // and 1.92 and ends up stretched vertically. A null input, such as a failed download,
            // returns null.
            if (bitmap == null)
                return null;
            float scaleWidth = ((float)ScreenWidth / bitmap.Width);
            float scaleHeight = ((float)ScreenHeight / bitmap.Height);
            Matrix matrix = new Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);
            return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
        }

        /// <summary>
        /// Downloads the whole image synchronously, which is why OnCreate calls it from a
        /// background task. Returns null when there is no image URL or the response is empty.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl()
        {
            Bitmap bitmap = null;

            if (!string.IsNullOrEmpty(imgUrl))
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] UrlData = wc.DownloadData(imgUrl);
                    if (UrlData != null && UrlData.Length > 0)
                    {
                        bitmap = BitmapFactory.DecodeByteArray(UrlData, 0, UrlData.Length);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The cached file is named with the upper-case MD5 of the image URL plus ".png" in the
        /// download folder. SetBitmapToLocal writes this same name and DeleteImgFile removes it.
        /// Returns null when the file is absent or any step throws.
        /// </summary>
        private static Bitmap GetBitmapToLocal()
        {
            try
            {
                var localPath = SuperBrowserShared.Config.FilePathConfig.GetFileDownloadPath(SecurityHelper.GetMD5(imgUrl, System.Text.Encoding.UTF8).ToUpper() + ".png");
                var javaFile = new Java.IO.File(localPath);
                if (javaFile.Exists())
                {
                    FileStream fs = new FileStream(localPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    var bitmap = BitmapFactory.DecodeStream(fs);
                    fs.Close();
                    fs.Dispose();
                    return bitmap;
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Overwrites any existing file. Nothing is written when imgUrl is null, and errors are
        /// swallowed.
        /// </summary>
        private static void SetBitmapToLocal(Bitmap bitmap)
        {
            try
            {
                if (null != imgUrl)
                {
                    FileStream fs = new FileStream(SuperBrowserShared.Config.FilePathConfig.GetFileDownloadPath(SecurityHelper.GetMD5(imgUrl, System.Text.Encoding.UTF8).ToUpper() + ".png"), FileMode.Create);
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, fs);
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch
            {

            }
        }

        private static void DeleteImgFile()
        {
            if (!string.IsNullOrEmpty(imgUrl))
            {
                var localPath = SuperBrowserShared.Config.FilePathConfig.GetFileDownloadPath(SecurityHelper.GetMD5(imgUrl, System.Text.Encoding.UTF8).ToUpper() + ".png");
                var javaFile = new Java.IO.File(localPath);
                if (javaFile.Exists())
                {
                    javaFile.Delete();
                }
            }
        }

        // 跳过 按钮监听
        private void OnClickSkip(object sender, EventArgs e)
        {
            // The flag is already set when the timer's OnFinish triggers this handler, so only a
            // real tap is logged as a skip click.
            if (!mCountDownFinished)
                OpenScreenPage(true, openScreenClick, "跳过");
            mCountDownTimer.Cancel();
            if (UserModel.IsLogin)
                MainActivity.OpenActivity(this);
            else
                LoginActivity.OpenActivity(this, true);
            Finish();
        }

        public override void OnBackPressed()
        {
            // GotoNext picks the destination by guest status, whereas the skip handler checks
            // IsLogin.
            mCountDownTimer.Cancel();
            GotoNext();
        }

        private void GotoNext()
        {
            if (UserModel.IsGuest)
                LoginActivity.OpenActivity(this, true);
            else
                MainActivity.OpenActivity(this);
            Finish();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
