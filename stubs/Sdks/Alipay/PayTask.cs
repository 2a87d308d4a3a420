// Stand-in for the Alipay SDK's PayTask: a payment is never made here, so PayV2 answers as the
// SDK does for an order the user did not pay (resultStatus 6001), or 4000 for an empty order.
using System.Collections.Generic;

namespace Com.Alipay.Sdk.App
{
    public class PayTask
    {
        readonly global::Android.App.Activity activity;

        public PayTask (global::Android.App.Activity activity) { this.activity = activity; }

        /// <summary>Blocks until the payment ends, as the SDK's; the answer's keys are resultStatus, result and memo.</summary>
        public IDictionary<string, string> PayV2 (string orderInfo, bool isShowPayLoading)
        {
            if (string.IsNullOrEmpty (orderInfo))
                return new Dictionary<string, string> { ["resultStatus"] = "4000", ["result"] = "", ["memo"] = "订单参数错误" };
            return new Dictionary<string, string> { ["resultStatus"] = "6001", ["result"] = "", ["memo"] = "用户中途取消" };
        }
    }
}
