/*
 * Shows a four-page swipeable introduction, then hands off to the login screen for guests or the
 * main screen otherwise. OnCreate builds every page up front with CreateView and stores them in
 * the static viewList. The nested MyPagerAdapter reads that list for its page count and to add and
 * remove page views. The guide is left through GotoNext by three routes: the button on the last
 * page, the back key, or a leftward swipe on the last page caught by OnTouch.
 * LocalClientConfig.IsShowGuide is set true as soon as the guide is created.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SuperBrowser.Attr;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;

namespace SuperBrowser.App
{
    [FinishAnimFade]
    [NotCheckLogin]
    [Activity(Label = "@string/app_name", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GuideActivity : BaseActivity
    {
        /// <summary>
        /// Holds no data of its own; every member reads the outer static viewList, so it depends on
        /// OnCreate having filled that list.
        /// </summary>
        public class MyPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
        {
            public override int Count => viewList.Count;
            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                // InstantiateItem returns the page view itself as the key, so comparing by
                // identity matches a view to its page.
                return view == @object;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                container.RemoveView(viewList[position]);
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                container.AddView(viewList[position]);
                return viewList[position];
            }
        }

        public static void OpenActivity(Android.Content.Context context)
        {
            var intent = Createintent(context, typeof(GuideActivity));
            context.StartActivity(intent);
        }

        private AndroidX.ViewPager.Widget.ViewPager viewPager;
        /// <summary>
        /// Static so the nested adapter can reach it without a reference to the activity; OnDestroy
        /// sets it to null.
        /// </summary>
        private static List<View> viewList;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.guide_view);
            viewPager = FindViewById<AndroidX.ViewPager.Widget.ViewPager>(Resource.Id.mViewPager);
            var inflater = LayoutInflater;
            viewList = new List<View>();
            viewList.Add(CreateView(inflater, "移动办公", "多账号异地协同 不错过紧急事务", Resource.Drawable.icon_sec_index_one_picture, 0));
            viewList.Add(CreateView(inflater, "账号管理", "实时账号访问 多账号无风险", Resource.Drawable.icon_sec_index_two_picture, 1));
            viewList.Add(CreateView(inflater, "我的", "设置中心+帮助中心 帮你快速入门", Resource.Drawable.icon_sec_index_three_picture, 2));
            viewList.Add(CreateView(inflater, "实力提速出海", "专线提速 减少不必要等待", Resource.Drawable.icon_sec_index_four_picture, 3));
            MyPagerAdapter adapter = new MyPagerAdapter();
            viewPager.Adapter = adapter;
            viewPager.Touch += OnTouch;
            LocalClientConfig.IsShowGuide = true;
        }

        private View CreateView(LayoutInflater layoutInflater, string mainTitle, string childTitle, int rId, int index)
        {
            // Callers pass a zero-based page index, and adding one matches the line_1 to line_4
            // indicator numbering. For example, index 1 becomes 2, so line_2 gets guide_line and
            // the other three get unguide_line.
            index += 1;
            var view = layoutInflater.Inflate(Resource.Layout.guide_item, null);
            var mTitle = view.FindViewById<TextView>(Resource.Id.txt_maintitle);
            var cTitle = view.FindViewById<TextView>(Resource.Id.txt_childtitle);
            var img = view.FindViewById<ImageView>(Resource.Id.img);
            var line1 = view.FindViewById<View>(Resource.Id.line_1);
            var line2 = view.FindViewById<View>(Resource.Id.line_2);
            var line3 = view.FindViewById<View>(Resource.Id.line_3);
            var line4 = view.FindViewById<View>(Resource.Id.line_4);

            mTitle.Text = mainTitle;
            cTitle.Text = childTitle;
            line1.SetBackgroundResource(index == 1 ? Resource.Drawable.guide_line : Resource.Drawable.unguide_line);
            line2.SetBackgroundResource(index == 2 ? Resource.Drawable.guide_line : Resource.Drawable.unguide_line);
            line3.SetBackgroundResource(index == 3 ? Resource.Drawable.guide_line : Resource.Drawable.unguide_line);
            line4.SetBackgroundResource(index == 4 ? Resource.Drawable.guide_line : Resource.Drawable.unguide_line);
            img.SetImageResource(rId);
            if (index == 4)
            {
                var btn = view.FindViewById<View>(Resource.Id.btn_send);
                btn.Visibility = ViewStates.Visible;
                btn.Click += (s, e) =>
                {
                    LocalClientConfig.IsShowGuide = true;
                    GotoNext();
                };
            }
            return view;
        }

        public override void OnBackPressed()
        {
            // Back does not return to the previous page; it leaves the guide the same way the
            // final button does.
            GotoNext();
        }

        protected override void OnDestroy()
        {
            viewList = null;
            base.OnDestroy();
        }
        private void OnTouch(object sender, View.TouchEventArgs e)
        {
            // Leaving Handled false lets the ViewPager still process the gesture, so this handler
            // only watches touches alongside normal paging.
            e.Handled = false;
            AndroidX.ViewPager.Widget.ViewPager viewPager = (AndroidX.ViewPager.Widget.ViewPager)sender;

            if (viewPager.CurrentItem == viewList.Count - 1)
            {
                if (e.Event.Action == MotionEventActions.Down)
                {
                    lastX = e.Event.RawX;
                }
                else if (e.Event.Action == MotionEventActions.Up || e.Event.Action == MotionEventActions.Cancel)
                {
                    // A release more than 10% of the pager width to the left of the press point
                    // counts as swiping past the last page. With a 1080 px pager the threshold is
                    // 108 px: pressing at RawX 900 and releasing at 700 gives 200, which calls
                    // GotoNext.
                    if (lastX - e.Event.RawX > viewPager.Width * 0.1f)
                    {
                        GotoNext();
                    }
                }
            }
        }
        /// <summary>
        /// RawX of the latest Down on the last page, compared with the Up or Cancel position.
        /// </summary>
        float lastX;
        private void GotoNext()
        {
            if (UserModel.IsGuest)
            {
                App.LoginActivity.OpenActivity(this);
            }
            else
            {
                App.MainActivity.OpenActivity(this);
            }
            // Finishing closes the guide, so back from the next screen does not return here.
            Finish();
        }
    }
}
