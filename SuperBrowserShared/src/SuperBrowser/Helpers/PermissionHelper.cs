/*
 * Implements the permission-check interface: CheckPermission defers to the permissions model's
 * check-and-prompt routine, while CheckSysPermission always returns false.
 */
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Modules;

namespace SuperBrowser.Helpers
{
    public class PermissionHelper : IPermissionHelper
    {
        public bool CheckPermission()
        {
            return SuperBrowser.Model.PermissionsModel.CheckPermissionAndShowTip();
        }

        public bool CheckSysPermission()
        {
            return false;
        }
    }
}
