/*
 * Version checks, automatic or manual, with an optional int result callback.
 */
using System;

namespace SuperBrowserShared.Native
{
    public interface IAutoUpdaterModel
    {
        void CheckNewVersion(bool isAuto, Action<int> callback = null);

        void HaveNewVersion(Action<int> callback = null);
    }
}
