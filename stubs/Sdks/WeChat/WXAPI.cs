// Stand-in for the WeChat OpenSDK (Com.Tencent.MM.Opensdk): requests go to the WeChat app, which
// is not on this device unless something installed it (package com.tencent.mm), so SendReq
// answers false. When it is installed, WeChat answers a payment as unpaid (the user did not
// pay): it opens the app's <package>.wxapi.WXPayEntryActivity with the answer, which the app
// reads back with HandleIntent.
using System;
using Com.Tencent.MM.Opensdk.Modelbase;
using Com.Tencent.MM.Opensdk.Modelpay;

namespace Com.Tencent.MM.Opensdk.Modelbase
{
    public abstract class BaseReq
    {
        public abstract int Type { get; }
    }

    public class BaseResp
    {
        public int Type { get; set; }
        public int MyErrCode { get; set; }
        public string ErrStr { get; set; }
    }
}

namespace Com.Tencent.MM.Opensdk.Modelpay
{
    public class PayReq : BaseReq
    {
        public override int Type => 5;
        public string AppId { get; set; }
        public string PartnerId { get; set; }
        public string PrepayId { get; set; }
        public string NonceStr { get; set; }
        public string TimeStamp { get; set; }
        public string PackageValue { get; set; }
        public string Sign { get; set; }
    }
}

namespace Com.Tencent.MM.Opensdk.Openapi
{
    public interface IWXAPIEventHandler
    {
        void OnReq (BaseReq p0);
        void OnResp (BaseResp p0);
    }

    public interface IWXAPI
    {
        bool IsWXAppInstalled { get; }
        bool SendReq (BaseReq req);
        bool HandleIntent (global::Android.Content.Intent intent, IWXAPIEventHandler handler);
    }

    public static class WXAPIFactory
    {
        public static IWXAPI CreateWXAPI (global::Android.Content.Context context, string appId, bool checkSignature) => new WXApi (context, appId);
    }

    sealed class WXApi : IWXAPI
    {
        const string WeChatPackage = "com.tencent.mm";
        /// <summary>WeChat's code for a request the user left without finishing it.</summary>
        const int UserCancel = -2;

        readonly global::Android.Content.Context context;
        readonly string appId;

        public WXApi (global::Android.Content.Context context, string appId)
        {
            this.context = context;
            this.appId = appId;
        }

        public bool IsWXAppInstalled {
            get {
                try {
                    context.PackageManager.GetPackageInfo (WeChatPackage, 0);
                    return true;
                } catch (global::Android.Content.PM.PackageManager.NameNotFoundException) {
                    return false;
                }
            }
        }

        public bool SendReq (BaseReq req)
        {
            if (req == null || string.IsNullOrEmpty (appId) || !IsWXAppInstalled)
                return false;
            if (req is PayReq pay && (string.IsNullOrEmpty (pay.PrepayId) || string.IsNullOrEmpty (pay.Sign)))
                return false;
            // WeChat answers through the app's entry activity for the request's kind.
            var entry = new global::Android.Content.Intent ()
                .SetClassName (context, context.PackageName + ".wxapi.WXPayEntryActivity")
                .AddFlags (global::Android.Content.ActivityFlags.NewTask)
                .PutExtra ("wxapi_command_type", req.Type)
                .PutExtra ("wxapi_errcode", UserCancel)
                .PutExtra ("wxapi_errstr", "用户取消");
            context.StartActivity (entry);
            return true;
        }

        public bool HandleIntent (global::Android.Content.Intent intent, IWXAPIEventHandler handler)
        {
            if (intent == null || handler == null || !intent.HasExtra ("wxapi_command_type"))
                return false;
            handler.OnResp (new BaseResp {
                Type = intent.GetIntExtra ("wxapi_command_type", 0),
                MyErrCode = intent.GetIntExtra ("wxapi_errcode", 0),
                ErrStr = intent.GetStringExtra ("wxapi_errstr"),
            });
            return true;
        }
    }
}
