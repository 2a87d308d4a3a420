/*
 * A ViewPager that stops claiming gestures which begin in the top 40 percent of its height,
 * leaving them to its children. DispatchTouchEvent sees each event before the intercept check. It
 * sets isIntercept on a down event above that line and clears it when the gesture ends.
 * OnInterceptTouchEvent then declines to intercept while the flag is set, and touches that start
 * lower page normally.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace SuperBrowser.Widget
{
	public class NoScrollHorizontalViewPager : ViewPager
	{
        private bool isIntercept;

        public NoScrollHorizontalViewPager(Context context) : base(context)
        {
        }

        public NoScrollHorizontalViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                // Example: a Height of 1000 puts the line at 400, so a down at y 350 sets the flag
                // and one at y 500 does not.
                float scroll_from_top = this.Height * 0.4f;
                if (e.GetY() < scroll_from_top)
                {
                    isIntercept = true;
                }
            }
            else if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel || e.Action == MotionEventActions.Outside)
            {
                isIntercept = false;
            }

            return base.DispatchTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            if (isIntercept)
            {
                return false;
            }
            return base.OnInterceptTouchEvent(e);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }
    }
}
