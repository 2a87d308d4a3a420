// The start of the app: what Android does for a hosted app, on the Android stand-in. It creates
// the [Application] class (AndroidApp) through its (IntPtr, JniHandleOwnership) constructor,
// calls OnCreate, starts the MAIN/LAUNCHER activity and keeps the main looper running; then it
// prints what the top screen shows each time it changes (the activity, its views with their ids
// and texts; toasts and notifications print as they come) and reads commands: tap ID (a view's
// id name, or #N from the printed list), back, quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SuperBrowser.Launcher
{
    static class Program
    {
        static readonly Dictionary<int, string> idNames = typeof (SuperBrowser.Resource.Id)
            .GetFields (BindingFlags.Public | BindingFlags.Static).ToDictionary (f => (int) f.GetValue (null), f => f.Name);

        static readonly object sync = new object ();
        static List<View> shown = new List<View> ();
        static string lastScreen;

        static int Main ()
        {
            ActivityThread.RunOnMainSync (() => {
                var app = (Application) Activator.CreateInstance (typeof (SuperBrowser.App.AndroidApp), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                    null, new object [] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                app.OnCreate ();
                app.StartActivity (app.PackageManager.GetLaunchIntentForPackage (app.PackageName));
            });
            // The screen is printed whenever what it shows changes, as a user would see it change.
            new Thread (() => {
                while (true) {
                    Thread.Sleep (300);
                    ActivityThread.WaitForIdle ();
                    Print ();
                }
            }) { IsBackground = true }.Start ();
            while (true) {
                var line = Console.ReadLine ();
                if (line == null || line.Trim () == "quit")
                    break;
                var words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                switch (words [0]) {
                case "tap" when words.Length == 2:
                    View view;
                    lock (sync)
                        view = Find (words [1]);
                    if (view == null)
                        Console.WriteLine ("No view " + words [1] + " on this screen.");
                    else
                        ActivityThread.RunOnMainSync (() => view.PerformClick ());
                    break;
                case "back":
                    ActivityThread.PressBack ();
                    break;
                default:
                    Console.WriteLine ("Commands: tap ID, back, quit");
                    break;
                }
            }
            SuperBrowser.App.AndroidApp.This?.OnExit ();
            return 0;
        }

        static View Find (string name)
        {
            if (name.StartsWith ("#") && int.TryParse (name.Substring (1), out var n))
                return n >= 0 && n < shown.Count ? shown [n] : null;
            return shown.FirstOrDefault (v => idNames.TryGetValue (v.Id, out var id) && id == name);
        }

        static void Print ()
        {
            List<View> views = new List<View> ();
            string title = null;
            ActivityThread.RunOnMainSync (() => {
                var top = ActivityThread.TopActivity;
                title = top == null ? "(no screen: the app is in the background)" : top.GetType ().Name;
                if (top != null)
                    views = top.Window.DecorView.Tree.Where (IsShown).ToList ();
            });
            var screen = new System.Text.StringBuilder ("== " + title + "\n");
            for (int i = 0; i < views.Count; i++) {
                var v = views [i];
                var text = v switch {
                    Android.Webkit.WebView web => "page " + web.Url,
                    TextView t when t.Text.Length > 0 => "\"" + t.Text.Replace ("\n", " ") + "\"",
                    _ => null,
                };
                var id = idNames.TryGetValue (v.Id, out var name) ? name : null;
                if (id == null && text == null && !v.HasClickListeners)
                    continue;
                screen.Append ("  #" + i + " " + (id ?? "-") + " " + v.GetType ().Name + (text != null ? " " + text : "") + (v.HasClickListeners ? " [tap]" : "")
                    + (v.Tag != null ? " tag=" + v.Tag : "") + "\n");
            }
            lock (sync) {
                shown = views;
                if (screen.ToString () == lastScreen)
                    return;
                lastScreen = screen.ToString ();
            }
            Console.Write (screen + "> ");
        }

        static bool IsShown (View v)
        {
            for (var p = v; p != null; p = p.ParentGroup)
                if (p.Visibility != ViewStates.Visible)
                    return false;
            return true;
        }
    }
}
