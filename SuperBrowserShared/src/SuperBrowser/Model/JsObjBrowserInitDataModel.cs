/*
 * Bridge object exposed to JavaScript inside a CommonWebView; each method marked Export and
 * JavascriptInterface is callable from page script under its exported name. The getters give the
 * page identifiers and connection values: company id, plugin socket port and key, API URL, channel
 * and release phase. The two actions open another web activity or handle back navigation.
 */
using Android.Content;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Attr;
using SuperBrowser.Widget;
using SuperBrowserShared;
using SuperBrowserShared.Config;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using SuperBrowserShared.Network;
using System;
using System.Reflection;
using Object = Java.Lang.Object;

namespace SuperBrowser.Model
{
    public class JsObjBrowserInitDataModel : Object
    {
        private readonly Context context;
        private readonly CommonWebView webView;
        /// <summary>
        /// Set from native code through SetNotCheckLogin; OpenWindow ORs it with the hosting
        /// context's attribute.
        /// </summary>
        private bool isNotCheckLogin;

        public JsObjBrowserInitDataModel(Context context, CommonWebView commonWebView)
        {
            this.context = context;
            this.webView = commonWebView;
        }

        [Export("bid")]
        [JavascriptInterface]
        public string Bid()
        {
            return "BrowserWorkbench";
        }
        [Export("cid")]
        [JavascriptInterface]
        public string Cid()
        {
            return UserModel.CompanyId;
        }

        [Export("pid")]
        [JavascriptInterface]
        public string Pid()
        {
            // The plugin socket port is returned as its decimal string.
            return PluginWSChannel.GetPort().ToString();
        }

        [Export("sid")]
        [JavascriptInterface]
        public string Sid()
        {
            return PluginWSChannel.GetWSKey();
        }


        [Export("apiid")]
        [JavascriptInterface]
        public string ApiId()
        {
            return SEMSServerAPI.URL;
        }

        [Export("channelId")]
        [JavascriptInterface]
        public string ChannelId()
        {
            return SuperBrowserApp.ChannelId;
        }

        [Export("envid")]
        [JavascriptInterface]
        public string Envid()
        {
            return SystemInfoModule.GetReleasePhaseStr();
        }

        [Export("openWindow")]
        [JavascriptInterface]
        public void OpenWindow(string url)
        {
            // The login check is skipped when the hosting context's class carries
            // NotCheckLoginAttribute (the lookup ignores inherited attributes) or when
            // SetNotCheckLogin(true) was called. The new activity is started from the application
            // object, not from this context.
            var notCheckLogin = context.GetType().GetCustomAttributes(typeof(NotCheckLoginAttribute), false)?.Length > 0;
            CommonWebActivity.OpenActivity(SuperBrowser.App.AndroidApp.This, url, notCheckLogin || isNotCheckLogin, false);
        }


        [Export("backPressed")]
        [JavascriptInterface]
        public void OnBackPressed()
        {
            // JavaScript interface calls arrive off the UI thread, so the WebView and the activity
            // are touched only inside this posted action.
            SuperBrowser.App.AndroidApp.RunOnUiThread(() =>
            {
                // WebView history is used first; the activity handles back only once the page
                // cannot go back any further.
                if (webView.CanGoBack())
                {
                    webView.GoBack();
                    return;
                }

                if (context is Android.App.Activity activity)
                {
                    // Activities whose class carries NotWebFinishAttribute stay open. Otherwise
                    // the activity's own back handling runs, unless it is already finishing.
                    var isNotWebFinish = context.GetType().GetCustomAttributes(typeof(NotWebFinishAttribute), false)?.Length != 0;

                    if (!isNotWebFinish && !activity.IsFinishing)
                    {
                        activity.OnBackPressed();
                    }
                }
            });
        }

        public void SetNotCheckLogin(bool notCheckLogin)
        {
            this.isNotCheckLogin = notCheckLogin;
        }
    }
}
