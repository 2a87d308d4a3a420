// Stand-in for android.text (styled text: its characters and the spans set on them), its
// styles and the link movement method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
    }

    [Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly StringBuilder text = new StringBuilder ();
        readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();

        public SpannableStringBuilder () { }

        public SpannableStringBuilder Append (string text)
        {
            this.text.Append (text);
            return this;
        }

        public int Length () => text.Length;

        /// <summary>
        /// Flags are ignored, and a span object already set is added again as a second entry, while
        /// Android moves it to the new range and uses the flags to decide whether text appended at
        /// a span's end extends it; here Append never changes a span's range.
        /// </summary>
        public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end)
                throw new Java.Lang.IndexOutOfBoundsException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
            spans.Add ((what, start, end));
        }

        /// <summary>The spans of a kind that cover any of [start, end).</summary>
        public T [] GetSpans<T> (int start, int end) where T : Java.Lang.Object
            => spans.Where (s => s.what is T && s.start < end && s.end > start).Select (s => (T) s.what).ToArray ();

        public override string ToString () => text.ToString ();
    }

    [Register ("android/text/TextPaint", DoNotGenerateAcw = true)]
    public class TextPaint : Paint
    {
        public bool UnderlineText { get; set; }
    }
}

namespace Android.Text.Style
{
    [Register ("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
        public virtual void UpdateDrawState (Android.Text.TextPaint tp) { }
    }

    [Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan (Color color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }

    [Register ("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
    public class StyleSpan : CharacterStyle
    {
        public StyleSpan (TypefaceStyle style) { Style = style; }
        public TypefaceStyle Style { get; }
    }

    /// <summary>A span a tap on the text runs (through LinkMovementMethod).</summary>
    [Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick (Android.Views.View widget);
    }
}

namespace Android.Text.Method
{
    [Register ("android/text/method/MovementMethod", "", "")]
    public interface IMovementMethod : IJavaObject { }

    [Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
    }
}
