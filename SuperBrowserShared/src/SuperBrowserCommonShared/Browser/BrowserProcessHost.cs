using SuperBrowserCommonShared.Native;

namespace SuperBrowserCommonShared.Browser
{
    /// <summary>
    /// The browser core's processes. The core is an app of its own, which the app's window helper
    /// starts and kills; nothing is done while the app has given none.
    /// </summary>
    public static class BrowserProcessHost
    {
        public static void KillAllBrowser()
        {
            CommonNativeIMP.WndowHelper?.KillAllBrowser();
        }
    }
}
