using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using System;
using Android.App;

namespace SuperBrowser.Model
{
    public class CommonDialogModel
    {
        private static Action<bool> sCallback;
        private static string sRequestId;
        /// <summary>
        /// A pending dialog is answered with false before being replaced, so each callback always
        /// gets exactly one answer.
        /// </summary>
        public static string ShowDialog(string content, string leftText,string rightText, Action<bool> callback, string title = "")
        {
            if (sCallback != null)
            {
                sRequestId = null;
                sCallback(false);
            }
            sRequestId = Guid.NewGuid().ToString();
            sCallback = callback;
            CommonDialogActivity.OpenActivity(AndroidApp.This, sRequestId, content, leftText,rightText,title);
            return sRequestId;
        }


        internal static bool OnCreate(Activity activity, string requestId)
        {
            return sRequestId != requestId;
        }

        /// <summary>
        /// The id and the callback are cleared before invoking, so a repeated finish for the same
        /// request does nothing and a dialog the callback opens keeps its own callback.
        /// </summary>
        internal static void OnFinish(string requestId,bool isConfirm)
        {
            TaskHelpers.Run(() =>
            {
                if (sRequestId == requestId)
                {
                    sRequestId = null;
                    var callback = sCallback;
                    sCallback = null;
                    callback?.Invoke(isConfirm);
                }
            });
        }
    }
}
