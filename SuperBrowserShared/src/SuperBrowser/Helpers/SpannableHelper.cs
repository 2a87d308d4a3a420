/*
 * Helpers that append text to a SpannableStringBuilder and attach spans to ranges of it:
 * foreground colour, bold style, and a clickable span that calls back with a fixed string. The
 * colour and bold helpers that take only a start cover from start to the builder's current end.
 * They therefore must be called right after the text to be styled has been appended.
 * TextClickableSpan supplies the click handling and drops the default underline.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using System;

namespace SuperBrowser.Helpers
{
    public class SpannableHelper
    {
        public static void Append(SpannableStringBuilder spannableStringBuilder, string text)
        {
            spannableStringBuilder.Append(text);
        }

        public static void Append(SpannableStringBuilder spannableStringBuilder, int start, Color color)
        {
            // InclusiveExclusive means text inserted at start joins the span, but text appended
            // after the end does not. Example: with "Hi " already present, Append "Bob" and then
            // this call with start 3 colours only "Bob".
            spannableStringBuilder.SetSpan(new ForegroundColorSpan(color), start, spannableStringBuilder.Length(), SpanTypes.InclusiveExclusive);
        }
        public static void Append(SpannableStringBuilder spannableStringBuilder, int start, int end, Action<string> action, string param)
        {
            spannableStringBuilder.SetSpan(new TextClickableSpan(action, param), start, end, SpanTypes.InclusiveExclusive);
        }

        public static void AppendBlod(SpannableStringBuilder spannableStringBuilder, int start)
        {
            spannableStringBuilder.SetSpan(new StyleSpan(TypefaceStyle.Bold), start, spannableStringBuilder.Length(), SpanTypes.InclusiveExclusive);
        }

        /// <summary>
        /// The caller supplies start, and it is not checked against text. text serves only for the
        /// Contains test, and the span covers keyword.Length characters from start.
        /// </summary>
        public static void ChangeBlod(SpannableStringBuilder spannableStringBuilder, TextView textView, string text, string keyword, int start)
        {
            if (text.Contains(keyword))
            {
                int end = (start + keyword.Length);
                spannableStringBuilder.SetSpan(new StyleSpan(TypefaceStyle.Bold), start, end, SpanTypes.InclusiveExclusive);
            }
        }

        public static void ChangeBlodLast(SpannableStringBuilder spannableStringBuilder, TextView textView, string text, string keyword)
        {
            if (text.Contains(keyword))
            {
                // Example: text "a b a" with keyword "a" gives start 4 and end 5. The offsets come
                // from text, so text must match the builder's content from offset 0.
                int start = text.LastIndexOf(keyword);
                int end = (start + keyword.Length);
                spannableStringBuilder.SetSpan(new StyleSpan(TypefaceStyle.Bold), start, end, SpanTypes.InclusiveExclusive);
            }
        }
    }

    public class TextClickableSpan : ClickableSpan
    {
        public Action<string> Click;
        public string param = string.Empty;

        public TextClickableSpan(Action<string> onSpanClicked, string param)
        {
            Click = onSpanClicked;
            this.param = param;
        }

        public override void OnClick(Android.Views.View widget)
        {
            // Click is invoked without a null check, so the span must be constructed with a
            // non-null action.
            Click(this.param);
        }

        public override void UpdateDrawState(TextPaint textPaint)
        {
            // base.UpdateDrawState is not called, so neither the underline nor the link colour is
            // applied, and the text keeps its existing colour.
            textPaint.UnderlineText = false;
        }
    }
}
