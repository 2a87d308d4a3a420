/*
 * Tests the browser core's install check and the window helper, starting from a device with no
 * core installed. Before each test the constructor starts the device, clears it and removes the
 * core. Dispose does the same afterwards, so no installed core carries into the next test. Offer
 * is the shared step: the helper must refuse, show the common dialog and hand back that dialog's
 * text. On the dialog, the right button accepts and the left one declines. CheckInstalled returns
 * 1 with no core, 3 for the build marked incompatible, 2 for an older one and 0 once the core is
 * current.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowser.Model;
using SuperBrowserCommonShared.Native;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The browser core (an app of its own, bundled as an asset): its install check and install
    /// through the package installer (CoreInstallModel), and what the window helper does with it.
    /// </summary>
    [Collection ("App")]
    public class CoreAndWindowTests : IClassFixture<BackEnd>, IDisposable
    {
        /// <summary>
        /// The package name of the core app, used both to uninstall it and to build test packages
        /// under the same name.
        /// </summary>
        const string Core = "com.welvozo.superbrowser";

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and the
        /// install check always begins with no core installed.
        /// </summary>
        public CoreAndWindowTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            Device.Clear ();
            AppInstallHelper.UnInstall (Core);
        }

        /// <summary>
        /// Runs after each test and removes any core a test installed, because the App collection
        /// shares one device across its tests.
        /// </summary>
        public void Dispose ()
        {
            Device.Clear ();
            AppInstallHelper.UnInstall (Core);
        }

        /// <summary>
        /// Valid only while the core is missing or out of date: the helper returns false and opens
        /// CommonDialogActivity, and the dialog's content text is returned for comparison.
        /// </summary>
        static string Offer ()
        {
            Assert.False (CommonNativeIMP.WndowHelper.CheckInstalledAndShowTip ());
            Device.WaitFor<CommonDialogActivity> ();
            return Device.View<Android.Widget.TextView> (Resource.Id.PermissionActivity_Content).Text;
        }

        [Fact]
        public void TheBundledCoreIsOfferedAndInstalledWhenTheUserAgrees ()
        {
            // The app keeps the bundled core in its data folder, named with its own version string
            // plus _core.apk. The install check compares the installed core against this file.
            Assert.True (File.Exists (Path.Combine (AndroidApp.This.DataDir.AbsolutePath, AndroidApp.This.VersionString + "_core.apk")));
            Assert.Equal (1, CoreInstallModel.CheckInstalled ());
            Assert.Equal ("打开账号,需安装紫鸟插件\n点击确定开始安装。", Offer ());

            // The right button agrees and starts the installer. The install completes
            // asynchronously, so the check is polled until it reports 0.
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);

            ServerApiTests.WaitFor (() => CoreInstallModel.CheckInstalled () == 0);
            Assert.True (CommonNativeIMP.WndowHelper.CheckInstalledAndShowTip ());
        }

        [Fact]
        public void AnIncompatibleCoreIsOfferedForUninstallAndAnOlderOneForUpgrade ()
        {
            // The install check reports 3 for this build. Accepting its offer uninstalls it, which
            // brings the check back to 1.
            AppInstallHelper.Install (Device.Apk (Core, "1.0.0", "0"));
            Assert.Equal (3, CoreInstallModel.CheckInstalled ());
            Assert.Equal ("检测到紫鸟插件版本不兼容\n点击确定开始卸载。", Offer ());
            Device.Tap (Resource.Id.PermissionActivity_RightBtn);
            ServerApiTests.WaitFor (() => CoreInstallModel.CheckInstalled () == 1);

            // 0.9.0 is older than the bundled core, so the check reports 2 and the dialog offers
            // an upgrade.
            AppInstallHelper.Install (Device.Apk (Core, "0.9.0", "1"));
            Assert.Equal (2, CoreInstallModel.CheckInstalled ());
            Assert.Equal ("检测到紫鸟插件新版本\n点击确定开始升级。", Offer ());
            // The left button declines. After the device settles nothing has been installed, and
            // the check still reports 2.
            Device.Tap (Resource.Id.PermissionActivity_LeftBtn);
            Device.Settle ();
            Assert.Equal (2, CoreInstallModel.CheckInstalled ());

            // Versions compare part by part as numbers: 10.0.0 installed is newer than 9.0.0 bundled.
            var bundled = Path.Combine (AndroidApp.This.DataDir.AbsolutePath, AndroidApp.This.VersionString + "_core.apk");
            // The bundled file is overwritten below. It is copied aside first and moved back in
            // finally, even if an assert fails; otherwise later tests would compare against 9.0.0.
            File.Copy (bundled, bundled + ".kept", true);
            try {
                File.Copy (Device.Apk (Core, "9.0.0", "1"), bundled, true);
                AppInstallHelper.Install (Device.Apk (Core, "10.0.0", "1"));
                // Compared as text, "10.0.0" sorts before "9.0.0". Expecting 0 shows the first
                // parts are compared as the numbers 10 and 9.
                Assert.Equal (0, CoreInstallModel.CheckInstalled ());
            } finally {
                File.Move (bundled + ".kept", bundled, true);
            }
        }

        [Fact]
        public void TheWindowHelperStartsOnlyAnInstalledCoreAndSharesAFile ()
        {
            var helper = CommonNativeIMP.WndowHelper;
            // With no core installed, StartBrowser returns false.
            Assert.False (helper.StartBrowser ());

            AppInstallHelper.Install (Device.Apk (Core));
            Assert.True (helper.StartBrowser ());
            // The launch is recorded as an intent leaving the app, and the last one must target
            // the Chromium launcher activity.
            Assert.Equal ("org.chromium.chrome.browser.document.ChromeLauncherActivity", ActivityThread.OutsideIntents.Last ().ClassName);
            Assert.True (helper.ActivatedBrowser ());
            Assert.True (helper.KillAllBrowser ());

            // Even with null second and third arguments, SendFile raises an ACTION_SEND intent
            // that carries the path as its stream extra.
            helper.SendFile ("/tmp/log.zip", null, null);
            Assert.Equal (Intent.ActionSend, ActivityThread.OutsideIntents.Last ().Action);
            Assert.Equal ("/tmp/log.zip", ActivityThread.OutsideIntents.Last ().GetStringExtra ("android.intent.extra.STREAM"));
        }

        [Fact]
        public void TheNetMonitorTellsWhenTheNetworkComesBack ()
        {
            var monitor = new NetMonitor (AndroidApp.This);
            int reconnected = 0;
            // Each raised reConnectEvent adds one to the count, so the test can check exactly when
            // a reconnect is reported.
            monitor.receiver.reConnectEvent += (s, e) => reconnected++;
            try {
                Android.Net.ConnectivityManager.SetNetworkAvailable (true);
                // Going from available to unavailable must not count as a reconnect, so the count
                // stays 0 after settling.
                Android.Net.ConnectivityManager.SetNetworkAvailable (false);
                Device.Settle ();
                Assert.Equal (0, reconnected);
                // Only the return to available after being offline raises the event, so the count
                // should reach exactly 1.
                Android.Net.ConnectivityManager.SetNetworkAvailable (true);
                ServerApiTests.WaitFor (() => reconnected == 1);
            } finally {
                // The monitor is cleared and the forced availability is given null in finally, so
                // both steps run even when an assert fails.
                monitor.clear ();
                Android.Net.ConnectivityManager.SetNetworkAvailable (null);
            }
        }
    }
}
