// Stand-in for android.widget: the views the app's layouts and code make (text, buttons,
// images, the three layouts).
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    [Register ("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        Java.Lang.ICharSequence formatted;
        string text = "";

        public TextView (Context context) : base (context) { TextSize = 14; }

        public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            TextSize = 14;
            // Only android:text is read from the attributes here; Android's TextView also applies
            // text size, colour, gravity and its other XML attributes.
            var value = attrs?.GetAttributeValue (Android.Content.Res.ResourceTable.AndroidNs, "text");
            if (value != null)
                Text = Android.Content.Res.ResourceTable.ResolveText (value);
        }

        public virtual string Text {
            get => text;
            set {
                text = value ?? "";
                formatted = null;
            }
        }

        /// <summary>Styled text (spans); Text gives its characters.</summary>
        public Java.Lang.ICharSequence TextFormatted {
            get => formatted ?? new Java.Lang.String (text);
            set {
                text = value?.ToString () ?? "";
                formatted = value;
            }
        }

        float textSizePx;

        /// <summary>Set in scaled pixels (sp), read in pixels, as Android's.</summary>
        public float TextSize {
            get => textSizePx;
            set => textSizePx = value * Context.Resources.DisplayMetrics.ScaledDensity;
        }

        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Left;

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

        public int CurrentTextColor { get; private set; } = Color.Black;

        public int HighlightColor { get; private set; }

        public void SetTextColor (Color color) => CurrentTextColor = color;

        public void SetHighlightColor (Color color) => HighlightColor = color;
    }

    [Register ("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button (Context context) : base (context) { }
        public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
        /// <summary>
        /// defStyleAttr is dropped here, unlike Android, which applies the default style that
        /// attribute names.
        /// </summary>
        public Button (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs) { }
    }

    [Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        public ImageView (Context context) : base (context) { }
        public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            var src = attrs?.GetAttributeValue (Android.Content.Res.ResourceTable.AndroidNs, "src");
            if (src != null)
                ImageResource = Android.Content.Res.ResourceTable.IdOf (src);
        }
        /// <summary>
        /// defStyleAttr is ignored here too, unlike Android, which applies the style it names.
        /// </summary>
        public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

        /// <summary>The image resource shown (SetImageResource), 0 for none.</summary>
        public int ImageResource { get; private set; }

        /// <summary>The bitmap shown (SetImageBitmap).</summary>
        public Bitmap ImageBitmap { get; private set; }

        public void SetImageResource (int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
        }

        public void SetImageBitmap (Bitmap bm)
        {
            ImageBitmap = bm;
            ImageResource = 0;
        }
    }

    [Register ("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout (Context context) : base (context) { }
        public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }

    [Register ("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout (Context context) : base (context) { }
        public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
    }

    [Register ("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout (Context context) : base (context) { }

        public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
        {
            if (attrs?.GetAttributeValue (Android.Content.Res.ResourceTable.AndroidNs, "orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        public Orientation Orientation { get; set; }

        [Register ("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams (int width, int height) : base (width, height) { }
        }
    }
}
