using System;
using Android.Content;
using Android.Util;
using Android.Webkit;
using Android.Views;
using Android.Content.Res;
using System.IO;
using Android.Graphics;
using Xamarin.Essentials;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using Felipecsl.GifImageViewLibrary;

namespace SuperBrowser.Widget
{
	public class CommonWebView : WebView
	{
        public View loadingView;

        private SuperBrowser.Model.JsObjBrowserInitDataModel jsObjBrowserInitDataModel;

        private static byte[] sLoadingGittBytes;

        private GifImageView gifImageView;

		public CommonWebView(Context context) : base(context)
        {
            Init();
        }

        public CommonWebView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public CommonWebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public CommonWebView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        private void Init()
        {
            WebSettings webSettings = this.Settings;
            webSettings.JavaScriptEnabled = true;
            webSettings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.NarrowColumns);
            webSettings.SavePassword = false;
            webSettings.SaveFormData = false;

            webSettings.UseWideViewPort = true;
            webSettings.LoadWithOverviewMode = true;

            webSettings.SetSupportZoom(false);
            webSettings.BuiltInZoomControls = false;
            webSettings.DisplayZoomControls = true;

            VerticalScrollBarEnabled = false;
            HorizontalScrollBarEnabled = false;

            webSettings.DomStorageEnabled = true;

            webSettings.SetAppCacheMaxSize(1024*1024*8);
            String appCachePath = Path.Combine(this.Context.CacheDir.AbsolutePath,"CommonWebView");
            webSettings.SetAppCacheEnabled(true);
            webSettings.SetAppCachePath(appCachePath);
            webSettings.AllowFileAccess = true;
            webSettings.JavaScriptCanOpenWindowsAutomatically = true;
            webSettings.LoadsImagesAutomatically = true;

            webSettings.DefaultTextEncodingName = "UTF-8";
            webSettings.DatabaseEnabled = true;
            webSettings.MixedContentMode = MixedContentHandling.CompatibilityMode;

            this.loadingView = View.Inflate(this.Context, Resource.Layout.commonwebview, null);
            this.loadingView.Visibility = ViewStates.Gone;
            this.loadingView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,ViewGroup.LayoutParams.MatchParent);
            this.AddView(this.loadingView);

            gifImageView = this.loadingView.FindViewById<GifImageView>(Resource.Id.gifView);
            if (sLoadingGittBytes == null)
            {
                sLoadingGittBytes = FileHelpers.GetStreamToByte(this.Context.Assets.Open("loadinggif.gif"));
            }
            gifImageView.SetBytes(sLoadingGittBytes);

            #if DEBUG
            WebView.SetWebContentsDebuggingEnabled(true);
            #else
            WebView.SetWebContentsDebuggingEnabled(false);
            #endif

            this.SetWebViewClient(new MyWebViewClient(this.Context.Assets, this.loadingView, this.gifImageView));
            this.SetWebChromeClient(new MyWebChromeClient());

            jsObjBrowserInitDataModel = new SuperBrowser.Model.JsObjBrowserInitDataModel(this.Context, this);
            AddJavascriptInterface(jsObjBrowserInitDataModel, "__BROWSER_INIT_DATA__");
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            if (gifImageView.IsAnimating)
            {
                gifImageView.StopAnimation();
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            if (loadingView.Visibility == ViewStates.Visible)
            {
                gifImageView.StartAnimation();
            }
        }

        public void SetNotCheckLogin(bool notCheckLogin)
        {
            jsObjBrowserInitDataModel.SetNotCheckLogin(notCheckLogin);
        }

        public class MyWebViewClient : WebViewClient
        {
            private AssetManager mAssets;
            private View loadingView;
            private GifImageView gifImageView;

            public MyWebViewClient(AssetManager assets,View view, GifImageView gifImageView)
            {
                this.mAssets = assets;
                this.loadingView = view;
                this.gifImageView = gifImageView;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                string scheme = request.Url.Scheme;
                if (!"http".Equals(scheme) && !"https".Equals(scheme) && !"fileasset".Equals(scheme) && !"file".Equals(scheme))
                {
                    try
                    {
                        var intent = new Intent(Intent.ActionView, request.Url);
                        view.Context.StartActivity(intent);
                        if (view.Url.StartsWith("https://admin.qidian.qq.com"))
                        {
                            view.GoBack();
                        }
                    }
                    catch
                    {
                    }
                    return true;
                }
                return base.ShouldOverrideUrlLoading(view, request);
            }


            [Obsolete]
            public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
            {
                if (url.StartsWith("fileasset:///"))
                {
                    Stream stream = mAssets.Open(url.Replace("fileasset:///",""));



                    if (url.EndsWith(".js"))
                    {
                        return new WebResourceResponse("application/x-javascript", "utf-8", stream);
                    }else if (url.EndsWith(".jpg")) {
                        return new WebResourceResponse("image/jpeg", "utf-8", stream);
                    }else if (url.EndsWith(".png")) {
                        return new WebResourceResponse("image/png", "utf-8", stream);
                    }else if (url.EndsWith(".gif")) {
                        return new WebResourceResponse("image/gif", "utf-8", stream);
                    }else if (url.EndsWith(".svg")) {
                        return new WebResourceResponse("image/svg+xml", "utf-8", stream);
                    }else if (url.EndsWith(".css")) {
                        return new WebResourceResponse("text/css", "utf-8", stream);
                    }
                    stream.Close();
                }

                return base.ShouldInterceptRequest(view, url);
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                if (url.StartsWith("http://") || url.StartsWith("https://"))
                {
                    this.Loading();
                }else
                {
                    this.loadingView.Visibility = ViewStates.Gone;
                }
                base.OnPageStarted(view, url, favicon);
            }

            private void Loading()
            {
                loadingView.Visibility = ViewStates.Visible;
                gifImageView.StartAnimation();
            }

            public override void OnPageFinished(WebView view, string url)
            {
                loadingView.Visibility = ViewStates.Gone;
                gifImageView.StopAnimation();
                base.OnPageFinished(view, url);
            }
        }

        public class MyWebChromeClient : WebChromeClient
        {
            public override void OnCloseWindow(WebView window)
            {
                base.OnCloseWindow(window);
            }

            public override bool OnJsAlert(WebView view, string url, string message, JsResult result)
            {
                return base.OnJsAlert(view, url, message, result);
            }

            public override bool OnJsPrompt(WebView view, string url, string message, string defaultValue, JsPromptResult result)
            {
                return base.OnJsPrompt(view, url, message, defaultValue, result);
            }

            public override void OnReceivedTitle(WebView view, string title)
            {
                base.OnReceivedTitle(view, title);
            }
        }
    }
}
