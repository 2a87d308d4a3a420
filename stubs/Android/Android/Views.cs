// Stand-in for android.view: views as plain objects (no renderer): ids, visibility, tags,
// children, click and touch events; the window with its content frame; the layout inflater
// (which reads the app's layouts, see Resources.cs); motion events and the flag enums.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateHidden = 2,
        AdjustResize = 16,
    }

    [Flags]
    public enum WindowManagerFlags : uint
    {
        TranslucentStatus = 0x04000000,
        DrawsSystemBarBackgrounds = 0x80000000,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    [Register ("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View (Context context) { Context = context; }
        public View (Context context, IAttributeSet attrs) : this (context) { }
        public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
        public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }
        protected View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context.Resources;

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public bool Enabled { get; set; } = true;

        public bool VerticalScrollBarEnabled { get; set; } = true;

        public bool HorizontalScrollBarEnabled { get; set; } = true;

        public StatusBarVisibility SystemUiVisibility { get; set; }

        /// <summary>The group the view was added to.</summary>
        public ViewGroup ParentGroup { get; internal set; }

        /// <summary>The resource given by SetBackgroundResource (the host keeps it; nothing draws).</summary>
        public int BackgroundResource { get; private set; }

        public int BackgroundColor { get; private set; }

        public Android.Graphics.Drawables.Drawable Background { get; private set; }

        // No layout pass: a view is as wide and high as its layout parameters say, the screen otherwise.
        public int Width => LayoutParameters?.Width > 0 ? LayoutParameters.Width : Context.Resources.DisplayMetrics.WidthPixels;

        public int Height => LayoutParameters?.Height > 0 ? LayoutParameters.Height : Context.Resources.DisplayMetrics.HeightPixels;

        /// <summary>
        /// Android reports 0 for measured width and height until a measure pass; here they always
        /// equal Width and Height.
        /// </summary>
        public int MeasuredWidth => Width;

        public int MeasuredHeight => Height;

        internal bool IsAttachedToWindow { get; private set; }

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>A tap: the click listeners run.</summary>
        public bool PerformClick ()
        {
            var click = Click;
            if (click == null)
                return false;
            click (this, EventArgs.Empty);
            return true;
        }

        public bool CallOnClick () => PerformClick ();

        public bool HasClickListeners => Click != null;

        public void SetBackgroundColor (Color color) => BackgroundColor = color;

        public void SetBackgroundResource (int resid) => BackgroundResource = resid;

        [Obsolete ("deprecated")]
        public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) => Background = background;

        public void Invalidate () { }

        protected virtual void OnDraw (Canvas canvas) { }

        /// <summary>
        /// With the default Id of -1, FindViewById(-1) finds the first view with no id here, where
        /// Android returns null for View.NO_ID (-1).
        /// </summary>
        public virtual View FindViewById (int id) => Id == id ? this : null;

        public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);

        public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

        /// <summary>The touch listeners first; when none handles the event, OnTouchEvent.</summary>
        public virtual bool DispatchTouchEvent (MotionEvent e)
        {
            var touch = Touch;
            if (touch != null) {
                var args = new TouchEventArgs (true, e);
                touch (this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent (e);
        }

        /// <summary>A clickable view takes the touch: its release is a click.</summary>
        public virtual bool OnTouchEvent (MotionEvent e)
        {
            if (Click == null || !Enabled)
                return false;
            if (e.Action == MotionEventActions.Up)
                PerformClick ();
            return true;
        }

        protected virtual void OnAttachedToWindow () { }

        protected virtual void OnDetachedFromWindow () { }

        internal virtual void DispatchAttached (bool attached)
        {
            if (IsAttachedToWindow == attached)
                return;
            IsAttachedToWindow = attached;
            if (attached)
                OnAttachedToWindow ();
            else
                OnDetachedFromWindow ();
        }

        /// <summary>The views of this tree, itself first.</summary>
        public virtual IEnumerable<View> Tree => new [] { this };

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs (bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    [Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View
    {
        readonly List<View> children = new List<View> ();

        protected ViewGroup (Context context) : base (context) { }
        protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
        protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
        protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

        public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

        public void AddView (View child) => AddView (child, -1);

        public void AddView (View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView (child, -1);
        }

        public virtual void AddView (View child, int index)
        {
            if (child.ParentGroup != null)
                throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (index < 0)
                children.Add (child);
            else
                children.Insert (index, child);
            child.ParentGroup = this;
            if (IsAttachedToWindow)
                child.DispatchAttached (true);
        }

        public virtual void RemoveView (View view)
        {
            if (children.Remove (view)) {
                view.ParentGroup = null;
                view.DispatchAttached (false);
            }
        }

        public void RemoveAllViews ()
        {
            foreach (var child in children.ToArray ())
                RemoveView (child);
        }

        /// <summary>
        /// Nothing in this stub calls it: a group keeps View's DispatchTouchEvent, so touches are
        /// never passed to children or intercepted, unlike Android's ViewGroup, which offers each
        /// touch to OnInterceptTouchEvent and then to the child under it.
        /// </summary>
        public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

        public override View FindViewById (int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children) {
                var found = child.FindViewById (id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public override IEnumerable<View> Tree => new [] { this }.Concat (children.SelectMany (c => c.Tree));

        internal override void DispatchAttached (bool attached)
        {
            base.DispatchAttached (attached);
            foreach (var child in children)
                child.DispatchAttached (attached);
        }

        [Register ("android/view/ViewGroup$LayoutParams", DoNotGenerateAcw = true)]
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams (int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        [Register ("android/view/ViewGroup$MarginLayoutParams", DoNotGenerateAcw = true)]
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams (int width, int height) : base (width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins (int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    [Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
    public sealed class MotionEvent : Java.Lang.Object
    {
        MotionEvent () { }

        public MotionEventActions Action { get; private set; }

        public float RawX { get; private set; }

        public float RawY { get; private set; }

        /// <summary>Views have no place on a screen here, so the view's own coordinate is the screen's.</summary>
        public float GetY () => RawY;

        public long DownTime { get; private set; }

        public long EventTime { get; private set; }

        public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
            => new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, RawX = x, RawY = y };
    }

    /// <summary>An activity's window: the decor view, whose content frame (android.R.id.content) holds the activity's content view.</summary>
    [Register ("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        readonly Android.Widget.FrameLayout content;

        internal Window (Context context)
        {
            DecorView = new Android.Widget.FrameLayout (context);
            content = new Android.Widget.FrameLayout (context) { Id = Android.Resource.Id.Content };
            ((ViewGroup) DecorView).AddView (content);
            DecorView.DispatchAttached (true);
        }

        public View DecorView { get; }

        public WindowManagerFlags Flags { get; private set; }

        public int StatusBarColor { get; private set; }

        public void AddFlags (WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;

        public void SetStatusBarColor (Color color) => StatusBarColor = color;

        public View FindViewById (int id) => DecorView.FindViewById (id);

        public virtual void SetContentView (View view)
        {
            content.RemoveAllViews ();
            content.AddView (view);
        }

        internal void Detach () => DecorView.DispatchAttached (false);
    }

    /// <summary>Makes views from the app's layouts (Resources/layout/NAME.xml).</summary>
    [Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater (Context context) { this.context = context; }

        public static LayoutInflater From (Context context) => new LayoutInflater (context);

        /// <summary>The layout's views; with a root, they are added to it and the root comes back.</summary>
        public View Inflate (int resource, ViewGroup root)
        {
            var view = Android.Content.Res.ResourceTable.Inflate (context, resource);
            if (root == null)
                return view;
            root.AddView (view);
            return root;
        }
    }
}
