/*
 * Opens a list-box activity for a title and items, and routes the chosen code back to the caller's
 * callback. A fresh GUID request id ties each activity to the static callback. Only an action or
 * finish carrying the current id reaches the callback, and the id is cleared first, so the
 * callback fires at most once per request.
 */
using Android.App;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using System;

namespace SuperBrowser.Model
{
    public class CommonLongTouchBoxListBoxModel
    {
        private static Action<string> sCallback;
        private static string sRequestId;
        public static string ShowBox(string title, string[] items, Action<string> callback)
        {
            if (sCallback != null)
            {
                sRequestId = null;
            }
            sRequestId = Guid.NewGuid().ToString();
            sCallback = callback;
            CommonLongTouchListBoxActivity.OpenActivity(AndroidApp.This, sRequestId, title, items);
            return sRequestId;
        }


        internal static bool OnCreate(Activity activity, string requestId)
        {
            return sRequestId != requestId;
        }

        /// <summary>
        /// Runs the callback on the calling thread, whereas OnFinish defers it to a background
        /// task.
        /// </summary>
        internal static void OnAction(string requestId,string rCode)
        {
            if (sRequestId == requestId)
            {
                sRequestId = null;
                sCallback?.Invoke(rCode);
                sCallback = null;
            }
        }
        internal static void OnFinish(string requestId, string rCode)
        {
            TaskHelpers.Run(() =>
            {
                if (sRequestId == requestId)
                {
                    sRequestId = null;
                    sCallback?.Invoke(rCode);
                    sCallback = null;
                }
            });
        }
    }
}
