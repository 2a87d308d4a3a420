// Stand-in for the AndroidX libraries the app calls: the permission helpers of androidx.core,
// ViewCompat, the ViewPager with its adapter, and AppCompatButton.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.App
{
    /// <summary>
    /// Adds nothing to Activity in this stub; AndroidX's AppCompatActivity also brings the
    /// app-compat theme and action bar support.
    /// </summary>
    [Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : Activity
    {
    }
}

namespace AndroidX.AppCompat.Widget
{
    [Register ("androidx/appcompat/widget/AppCompatButton", DoNotGenerateAcw = true)]
    public class AppCompatButton : Android.Widget.Button
    {
        public AppCompatButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
        public AppCompatButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
            => activity.RequestPermissions (permissions, requestCode);
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission (Context context, string permission)
            => context.CheckSelfPermission (permission);
    }
}

namespace AndroidX.Core.View
{
    public static class ViewCompat
    {
        /// <summary>
        /// Both methods are empty in this stub; AndroidX sets the view's fit-system-windows flag
        /// and asks for the window insets to be dispatched again.
        /// </summary>
        public static void SetFitsSystemWindows (Android.Views.View view, bool fitSystemWindows) { }

        public static void RequestApplyInsets (Android.Views.View view) { }
    }
}

namespace AndroidX.ViewPager.Widget
{
    /// <summary>Makes the pages of a ViewPager.</summary>
    [Register ("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position)
            => throw new Java.Lang.UnsupportedOperationException ("Required method instantiateItem was not overridden");

        public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
            => throw new Java.Lang.UnsupportedOperationException ("Required method destroyItem was not overridden");
    }

    /// <summary>
    /// Shows one page at a time: the adapter's item for CurrentItem is its child. A swipe (a
    /// touch that ends more than a third of the width away from where it went down) turns the
    /// page.
    /// </summary>
    [Register ("androidx/viewpager/widget/ViewPager", DoNotGenerateAcw = true)]
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object page;
        float downX;

        public ViewPager (Context context) : base (context) { }
        public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }

        public PagerAdapter Adapter {
            get => adapter;
            set {
                Clear ();
                adapter = value;
                current = 0;
                Show ();
            }
        }

        public int CurrentItem {
            get => current;
            set {
                if (adapter == null || adapter.Count == 0)
                    return;
                var item = Math.Max (0, Math.Min (value, adapter.Count - 1));
                if (item == current && page != null)
                    return;
                Clear ();
                current = item;
                Show ();
            }
        }

        void Clear ()
        {
            if (adapter != null && page != null)
                adapter.DestroyItem (this, current, page);
            page = null;
        }

        /// <summary>
        /// Only the current item is instantiated, whereas AndroidX's ViewPager also keeps the pages
        /// beside it (offscreen page limit 1 by default).
        /// </summary>
        void Show ()
        {
            if (adapter != null && adapter.Count > 0)
                page = adapter.InstantiateItem (this, current);
        }

        public override bool OnTouchEvent (MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                downX = e.RawX;
            else if (e.Action == MotionEventActions.Up) {
                var travel = e.RawX - downX;
                if (Math.Abs (travel) > Width / 3f)
                    CurrentItem = current + (travel < 0 ? 1 : -1);
            }
            return true;
        }
    }
}
