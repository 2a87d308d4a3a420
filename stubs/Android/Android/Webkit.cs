// Stand-in for android.webkit. There is no browser engine: LoadUrl records the address in the
// view's history and, on the main thread, tells the WebViewClient the page started, asks it for
// the page's response (ShouldInterceptRequest) and tells it the page finished.
// AddJavascriptInterface keeps the object under its name; the page's side (a test, the launcher)
// calls its [JavascriptInterface] methods with CallJavascriptInterface and follows links with
// NavigateFromPage, as a page's script and links would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public enum MixedContentHandling
    {
        AlwaysAllow = 0,
        NeverAllow = 1,
        CompatibilityMode = 2,
    }

    [AttributeUsage (AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    [Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool SavePassword { get; set; }
        public bool SaveFormData { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
        public bool DatabaseEnabled { get; set; }
        public string DefaultTextEncodingName { get; set; }
        public MixedContentHandling MixedContentMode { get; set; }
        public LayoutAlgorithm Algorithm { get; private set; }
        public bool SupportZoom { get; private set; }
        public long AppCacheMaxSize { get; private set; }
        public bool AppCacheEnabled { get; private set; }
        public string AppCachePath { get; private set; }

        public void SetLayoutAlgorithm (LayoutAlgorithm l) => Algorithm = l;
        public void SetSupportZoom (bool support) => SupportZoom = support;
        public void SetAppCacheMaxSize (long appCacheMaxSize) => AppCacheMaxSize = appCacheMaxSize;
        public void SetAppCacheEnabled (bool flag) => AppCacheEnabled = flag;
        public void SetAppCachePath (string appCachePath) => AppCachePath = appCachePath;

        public enum LayoutAlgorithm
        {
            Normal = 0,
            SingleColumn = 1,
            NarrowColumns = 2,
        }
    }

    [Register ("android/webkit/WebResourceRequest", "", "")]
    public interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
        string Method { get; }
    }

    [Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse (string mimeType, string encoding, Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            Data = data;
        }

        public string MimeType { get; }
        public string Encoding { get; }
        public Stream Data { get; }
    }

    [Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;

        [Obsolete ("deprecated")]
        public virtual WebResourceResponse ShouldInterceptRequest (WebView view, string url) => null;

        public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }

        public virtual void OnPageFinished (WebView view, string url) { }
    }

    [Register ("android/webkit/JsResult", DoNotGenerateAcw = true)]
    public class JsResult : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing in this stub; in Android, Cancel tells the page's script that its dialog
        /// was cancelled.
        /// </summary>
        public void Cancel () { }
    }

    [Register ("android/webkit/JsPromptResult", DoNotGenerateAcw = true)]
    public class JsPromptResult : JsResult
    {
    }

    [Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnCloseWindow (WebView window) { }
        public virtual bool OnJsAlert (WebView view, string url, string message, JsResult result) => false;
        public virtual bool OnJsPrompt (WebView view, string url, string message, string defaultValue, JsPromptResult result) => false;
        public virtual void OnReceivedTitle (WebView view, string title) { }
    }

    [Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string> ();
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();
        WebViewClient client;
        WebChromeClient chromeClient;

        public WebView (Context context) : base (context) { }
        public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
        public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
        public WebView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

        public WebSettings Settings { get; } = new WebSettings ();

        public WebViewClient WebViewClient => client;

        public WebChromeClient WebChromeClient => chromeClient;

        public string Url {
            get {
                lock (history)
                    return history.LastOrDefault ();
            }
        }

        /// <summary>The response the client gave for the page shown (null when it left the page to the network).</summary>
        public WebResourceResponse PageResponse { get; private set; }

        /// <summary>
        /// Empty in this stub; in Android this call turns on remote debugging of the app's
        /// WebViews.
        /// </summary>
        public static void SetWebContentsDebuggingEnabled (bool enabled) { }

        public void SetWebViewClient (WebViewClient client) => this.client = client;

        public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;

        /// <summary>
        /// The object can be called at once through CallJavascriptInterface; Android exposes an
        /// injected object only to pages loaded after this call.
        /// </summary>
        public void AddJavascriptInterface (Java.Lang.Object @object, string name) => interfaces [name] = @object;

        public void LoadUrl (string url)
        {
            lock (history)
                history.Add (url);
            Load (url);
        }

        public bool CanGoBack ()
        {
            lock (history)
                return history.Count > 1;
        }

        public void GoBack ()
        {
            string url;
            lock (history) {
                if (history.Count < 2)
                    return;
                history.RemoveAt (history.Count - 1);
                url = history [history.Count - 1];
            }
            Load (url);
        }

        void Load (string url)
        {
            Looper.MainLooper.Enqueue (() => {
                client?.OnPageStarted (this, url, null);
#pragma warning disable CS0618
                // Here it is called on the main thread, once per load and only for the page's own
                // address, and the response is kept in PageResponse rather than shown; Android
                // calls it off the UI thread for each resource the page requests.
                PageResponse = client?.ShouldInterceptRequest (this, url);
#pragma warning restore CS0618
                client?.OnPageFinished (this, url);
            }, 0, null);
        }

        /// <summary>The page follows a link: the client may take it (ShouldOverrideUrlLoading); otherwise it loads.</summary>
        public void NavigateFromPage (string url)
        {
            Looper.MainLooper.Enqueue (() => {
                if (client != null && client.ShouldOverrideUrlLoading (this, new Request (Android.Net.Uri.Parse (url))))
                    return;
                LoadUrl (url);
            }, 0, null);
        }

        /// <summary>The page's script calls a method of an interface object, by its exported name.</summary>
        public object CallJavascriptInterface (string name, string method, params object [] args)
        {
            if (!interfaces.TryGetValue (name, out var target))
                throw new InvalidOperationException ("The page has no object " + name);
            var m = target.GetType ().GetMethods ().FirstOrDefault (x => x.IsDefined (typeof (JavascriptInterfaceAttribute))
                && (x.GetCustomAttribute<Java.Interop.ExportAttribute> ()?.Name ?? x.Name) == method && x.GetParameters ().Length == args.Length)
                ?? throw new InvalidOperationException (name + "." + method + " is not a function");
            try {
                return m.Invoke (target, args);
            } catch (TargetInvocationException e) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw (e.InnerException);
                throw;
            }
        }

        sealed class Request : Java.Lang.Object, IWebResourceRequest
        {
            public Request (Android.Net.Uri url) { Url = url; }
            public Android.Net.Uri Url { get; }
            /// <summary>
            /// Every request made here reports the main frame and GET, whatever the page did;
            /// Android reports the real frame and method.
            /// </summary>
            public bool IsForMainFrame => true;
            public string Method => "GET";
        }
    }
}
