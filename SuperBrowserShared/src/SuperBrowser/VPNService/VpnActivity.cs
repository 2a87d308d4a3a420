/*
 * Activity declared to run in the ":superbrowser" process; its OnCreate only calls BaseActivity's
 * and adds no behavior of its own.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SuperBrowserCommonShared.Helpers;
using SuperBrowser.App;

namespace SuperBrowser.VPNService
{
    [Activity(Label = "@string/app_name", Process = ":superbrowser", Name = "com.welvozo.smanager.VpnActivity")]
    public class VpnActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
