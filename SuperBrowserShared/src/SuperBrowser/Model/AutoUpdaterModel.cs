using System;
using Android.Widget;
using SuperBrowser.App;
using SuperBrowserShared.Native;

namespace SuperBrowser.Model
{
    /// <summary>
    /// The app's update check. This build has no update channel (no server call gives a newer
    /// version of the app), so there is never a newer version: the callback gets 0, and a check
    /// the user asked for (isAuto false) says the app is the latest.
    /// </summary>
    public class AutoUpdaterModel : IAutoUpdaterModel
    {
        public void CheckNewVersion(bool isAuto, Action<int> callback = null)
        {
            HaveNewVersion(ret =>
            {
                if (!isAuto)
                {
                    AndroidApp.RunOnUiThread(() => Toast.MakeText(AndroidApp.This, AndroidApp.This.GetString(Resource.String.strToastYourAreTheLatestVersion), ToastLength.Short).Show());
                }
                callback?.Invoke(ret);
            });
        }

        public void HaveNewVersion(Action<int> callback = null)
        {
            callback?.Invoke(0);
        }
    }
}
