/*
 * Two boolean checks: one for system permissions, one general.
 */
namespace SuperBrowserCommonShared.Native
{
    public interface IPermissionHelper
    {
        bool CheckSysPermission();

        bool CheckPermission();
    }
}
