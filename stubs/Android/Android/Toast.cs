// Stand-in for android.widget.Toast: a toast is printed to standard output and kept in Shown, the
// list the launcher and tests read.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    [Register ("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        static readonly List<string> shown = new List<string> ();

        readonly string text;

        Toast (string text) { this.text = text; }

        /// <summary>The texts of the toasts shown so far, oldest first.</summary>
        public static IReadOnlyList<string> Shown {
            get {
                lock (shown)
                    return shown.ToArray ();
            }
        }

        public static Toast MakeText (Android.Content.Context context, string text, ToastLength duration) => new Toast (text);

        public void Show ()
        {
            lock (shown)
                shown.Add (text);
            Console.WriteLine ("Toast: " + text);
        }
    }
}
