using SuperBrowserCommonShared.IPC;

namespace SuperBrowserCommonShared.Native
{
    /// <summary>
    /// The platform services the shared code calls, given by the app at start (AndroidApp.Init);
    /// every slot is null until Init runs, and each Init replaces all four.
    /// </summary>
    public static class CommonNativeIMP
    {
        public static INativeCoreIPCChanne CoreIPCChanne { get; private set; }
        public static INativeSysInfoHelper SysInfoHelper { get; private set; }
        public static INativeWndowHelper WndowHelper { get; private set; }
        public static IPermissionHelper PermissionHelper { get; private set; }

        public static void Init(
            INativeCoreIPCChanne coreIPCChanne,
            INativeSysInfoHelper sysInfoHelper,
            INativeWndowHelper wndowHelper,
            IPermissionHelper permissionHelper)
        {
            CoreIPCChanne = coreIPCChanne;
            SysInfoHelper = sysInfoHelper;
            WndowHelper = wndowHelper;
            PermissionHelper = permissionHelper;
        }
    }
}
