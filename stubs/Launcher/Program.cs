// The start of the app: what Android does for a hosted app, on the Android stand-in. It creates
// the [Application] class (AndroidApp) through its (IntPtr, JniHandleOwnership) constructor,
// calls OnCreate, starts the MAIN/LAUNCHER activity and keeps the main looper running; then it
// prints what the top screen shows each time it changes (the activity, its views with their ids
// and texts; toasts and notifications print as they come) and reads commands: tap ID (a view's
// id name, or #N from the printed list), back, swipe left|right (on the screen's pager),
// page MODULE ACTION [JSON] (what the admin page sends over the plugin channel), js NAME [ARG]
// (the page's call of its web view's bridge), quit; and allow or deny while Android's
// permission dialog asks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowser.Launcher
{
    static class Program
    {
        static readonly Dictionary<int, string> idNames = typeof (SuperBrowser.Resource.Id)
            .GetFields (BindingFlags.Public | BindingFlags.Static).ToDictionary (f => (int) f.GetValue (null), f => f.Name);

        static readonly object sync = new object ();
        static List<View> shown = new List<View> ();
        static string lastScreen;
        static readonly BlockingCollection<bool> answers = new BlockingCollection<bool> ();
        static volatile string asking;

        static int Main ()
        {
            // Android's permission dialog is modal: the app waits for the user's allow or deny.
            ActivityThread.PermissionAnswer = permission => {
                asking = permission;
                Console.Write ("[system] permission dialog: allow " + permission + "? (allow, deny)\n> ");
                return answers.Take ();
            };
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
                var words = line.Trim ().Split (' ', 4, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (asking != null) {
                    if (words [0] == "allow" || words [0] == "deny") {
                        asking = null;
                        answers.Add (words [0] == "allow");
                    } else {
                        Console.WriteLine ("The permission dialog asks about " + asking + ": allow, deny");
                    }
                    continue;
                }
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
                case "swipe" when words.Length == 2 && (words [1] == "left" || words [1] == "right"):
                    AndroidX.ViewPager.Widget.ViewPager pager;
                    lock (sync)
                        pager = shown.OfType<AndroidX.ViewPager.Widget.ViewPager> ().FirstOrDefault ();
                    if (pager == null)
                        Console.WriteLine ("No pager on this screen.");
                    else
                        // A finger across the pager: from its right side to its left for a left swipe.
                        ActivityThread.RunOnMainSync (() => {
                            var (from, to) = words [1] == "left" ? (0.9f, 0.1f) : (0.1f, 0.9f);
                            pager.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, pager.Width * from, pager.Height / 2f, MetaKeyStates.None));
                            pager.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Up, pager.Width * to, pager.Height / 2f, MetaKeyStates.None));
                        });
                    break;
                case "page" when words.Length >= 3:
                case "js" when words.Length == 2 || words.Length == 3:
                    WebView web;
                    lock (sync)
                        web = shown.OfType<WebView> ().FirstOrDefault ();
                    try {
                        if (web == null)
                            Console.WriteLine ("No web view on this screen.");
                        else if (words [0] == "page")
                            Console.WriteLine (Page (web, words [1], words [2], words.Length == 4 ? words [3] : null).Result);
                        else if (web.CallJavascriptInterface (Bridge, words [1], words.Skip (2).ToArray ()) is string value)
                            Console.WriteLine (value);
                    } catch (Exception e) {
                        Console.WriteLine ((e as AggregateException)?.InnerException.Message ?? e.Message);
                    }
                    break;
                default:
                    Console.WriteLine ("Commands: tap ID, back, swipe left|right, page MODULE ACTION [JSON], js NAME [ARG], quit");
                    break;
                }
            }
            SuperBrowser.App.AndroidApp.This?.OnExit ();
            return 0;
        }

        /// <summary>The name under which the app's web view gives its page the init data and calls (CommonWebView).</summary>
        const string Bridge = "__BROWSER_INIT_DATA__";

        /// <summary>
        /// What the admin page does to call a module: it opens the plugin channel on the port its
        /// bridge gives (pid), says ClientConnected as the browser the bridge names (bid), sends
        /// the message with the JSON as its argument, and reads the reply; frames are AES under
        /// the bridge's key (sid), written (0,4) and read (1,3).
        /// </summary>
        static async Task<string> Page (WebView web, string module, string action, string json)
        {
            string Init (string name) => (string) web.CallJavascriptInterface (Bridge, name);
            var key = Init ("sid");
            var browserId = Init ("bid");
            using (var socket = new ClientWebSocket ()) {
                await socket.ConnectAsync (new Uri ("ws://127.0.0.1:" + Init ("pid") + "/"), CancellationToken.None);
                async Task<string> Ask (JObject message)
                {
                    var frame = Encoding.UTF8.GetBytes (SecurityHelper.AESEncryptString (message.ToString (Formatting.None), key, 0, 4));
                    await socket.SendAsync (frame, WebSocketMessageType.Text, true, CancellationToken.None);
                    while (true) {
                        var text = new MemoryStream ();
                        var buffer = new byte [64 * 1024];
                        WebSocketReceiveResult received;
                        do {
                            received = await socket.ReceiveAsync (buffer, CancellationToken.None);
                            text.Write (buffer, 0, received.Count);
                        } while (!received.EndOfMessage);
                        if (received.MessageType == WebSocketMessageType.Close)
                            return "The channel closed the socket.";
                        var reply = SecurityHelper.AESDecryptString (Encoding.UTF8.GetString (text.ToArray ()), key, 1, 3);
                        if (JObject.Parse (reply).Value<string> ("requestId") == message.Value<string> ("requestId"))
                            return reply;
                    }
                }
                await Ask (new JObject { ["module"] = "WsAuthoModule", ["action"] = "ClientConnected", ["requestId"] = "1", ["browserId"] = browserId });
                return await Ask (new JObject { ["module"] = module, ["action"] = action, ["requestId"] = "2", ["browserId"] = browserId,
                    ["args"] = json == null ? new JArray () : new JArray (JToken.Parse (json)) });
            }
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
