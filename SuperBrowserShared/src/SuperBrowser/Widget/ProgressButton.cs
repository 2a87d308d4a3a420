/*
 * A button that paints its own progress bar. Three GradientDrawables share the corner radius: the
 * plain button background, a track background shown while progress is under way, and the fill that
 * OnDraw draws over it. SetProgress swaps in the track and redraws. OnDraw sizes the fill in
 * proportion to progress between min and max; on reaching max it restores the plain background and
 * sets mFinish. While finished, SetProgress is ignored until Reset.
 */
using Android.Content;

using Android.Util;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.Res;
using AndroidX.AppCompat.Widget;

namespace SuperBrowser.Widget
{
	public class ProgressButton : AppCompatButton
    {
        /// <summary>
        /// Defaults to 100, and mMinProgress to 0; XML attributes or the setters override both.
        /// </summary>
        private int mMaxProgress = 100;
        private float mCornerRadius;
        private float mProgressMargin;
        /// <summary>
        /// Once true, SetProgress is ignored and OnDraw draws no fill until Reset clears it.
        /// </summary>
        private bool mFinish;
        private int mProgress;
        private int mMinProgress;

        private GradientDrawable mDrawableButton;
        private GradientDrawable mDrawableProgressBackground;
        private GradientDrawable mDrawableProgress;

        public ProgressButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            initialize(context, attrs);
        }

        public ProgressButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            initialize(context, attrs);
        }

        private void initialize(Context context, IAttributeSet attrs)
        {
            mDrawableProgressBackground = new GradientDrawable();
            mDrawableProgress = new GradientDrawable();
            mDrawableButton = new GradientDrawable();

            //持续时间的默认颜色
            int backgroundColor = (int)Resources.GetColor(Resource.Color.colorPrimaryDarkAlpha15 , null);
            //已完成的默认颜色
            int progressColor = (int)Resources.GetColor(Resource.Color.colorPrimary, null);
            //剩余时间的默认颜色
            int progressBackground = (int)Resources.GetColor(Resource.Color.colorPrimaryDarkAlpha15, null);

            // Each attribute falls back to the value passed alongside it, and margin and corner
            // radius fall back to 0. The finally block recycles the array even if a read throws.
            TypedArray array = context.ObtainStyledAttributes(attrs,Resource.Styleable.ProgressButton);
            try {
                mProgressMargin = array.GetDimension(Resource.Styleable.ProgressButton_progress_button_margin, mProgressMargin);
                mCornerRadius = array.GetDimension(Resource.Styleable.ProgressButton_progress_button_corner_radius, mCornerRadius);
                int buttonColor = (int)array.GetColor(Resource.Styleable.ProgressButton_progress_button_color, backgroundColor);
                mDrawableButton.SetColor(buttonColor);
                int progressBackgroundColor = (int)array.GetColor(Resource.Styleable.ProgressButton_progress_button_progress_background_color, progressBackground);
                mDrawableProgressBackground.SetColor(progressBackgroundColor);
                int progressColorT = (int)array.GetColor(Resource.Styleable.ProgressButton_progress_button_progress_color, progressColor);
                mDrawableProgress.SetColor(progressColorT);
                mProgress = array.GetInteger(Resource.Styleable.ProgressButton_progress, mProgress);
                mMinProgress = array.GetInteger(Resource.Styleable.ProgressButton_progress_button_min, mMinProgress);
                mMaxProgress = array.GetInteger(Resource.Styleable.ProgressButton_progress_button_max, mMaxProgress);
                
            }
            finally
            {
                array.Recycle();
            }
            mDrawableButton.SetCornerRadius(mCornerRadius);
            mDrawableProgressBackground.SetCornerRadius(mCornerRadius);
            // The fill sits inset by the margin, so its radius shrinks by the same amount; for
            // example, radius 20 and margin 4 give 16.
            mDrawableProgress.SetCornerRadius(mCornerRadius - mProgressMargin);
            SetBackgroundDrawable(mDrawableButton);
            mFinish = false;
        }

        protected override void OnDraw(Canvas canvas)
        {
            // A progress equal to min draws no fill, and neither does any value above max.
            if (mProgress > mMinProgress && mProgress <= mMaxProgress && !mFinish)
            {
                // Example: min 0, max 100, progress 25 and width 400 give a fill width of 100.
                float rectangleWidth = MeasuredWidth * ((float)(mProgress - mMinProgress) / (mMaxProgress - mMinProgress));
                // Clamped to twice the radius, so the fill is never narrower than its two rounded
                // ends.
                if (rectangleWidth < mCornerRadius * 2)
                {
                    rectangleWidth = mCornerRadius * 2;
                }
                // Inset by the margin on every side; the right edge is the computed width minus
                // the margin.
                mDrawableProgress.Bounds = new Rect((int)mProgressMargin, (int)mProgressMargin, (int)(rectangleWidth - mProgressMargin), MeasuredHeight - (int)mProgressMargin);
                mDrawableProgress.Draw(canvas);
                // At max the full fill is drawn once, then the plain background returns and the
                // next draw shows no fill.
                if (mProgress == mMaxProgress)
                {
                    SetBackgroundDrawable(mDrawableButton);
                    mFinish = true;
                }
            }
            base.OnDraw(canvas);
        }

        /// <summary>
        /// Values outside the range above min and up to max are stored but draw nothing.
        /// </summary>
        public void SetProgress(int progress)
        {
            if (!mFinish)
            {
                mProgress = progress;
                SetBackgroundDrawable(mDrawableProgressBackground);
                Invalidate();
            }
        }


        /**
         * Sets the max progress
         * 
         * @param maxProgress
         *            the maxProgress of the button
         */
        public void SetMaxProgress(int maxProgress)
        {
            // Does not redraw; the new max applies from the next draw.
            mMaxProgress = maxProgress;
        }

        /**
         * Sets the min progress
         * 
         * @param minProgress
         *            the min progress of the button
         */
        public void SetMinProgress(int minProgress)
        {
            mMinProgress = minProgress;
        }


        /**
         * Resets the finish state and the progress
         */
        public void Reset()
        {
            // Neither restores the background nor redraws; the next SetProgress switches the
            // background back to the track.
            mFinish = false;
            mProgress = mMinProgress;
        }
    }

}
