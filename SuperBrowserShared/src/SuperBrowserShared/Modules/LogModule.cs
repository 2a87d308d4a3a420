using Android.Util;

namespace SuperBrowserShared.Modules
{
    /// <summary>Prints the app's log lines to the device log, under the module's name, by their level.</summary>
    public class LogModule : BaseNativeModule
    {
        public override string Name => "LogModule";

        public void NotifyPrintInfo(string msg)
        {
            Log.Info(Name, msg);
        }

        public void NotifyPrintWarn(string msg)
        {
            Log.Warn(Name, msg);
        }

        public void NotifyPrintException(string msg)
        {
            Log.Error(Name, msg);
        }

        public void NotifyPrintError(string msg)
        {
            Log.Error(Name, msg);
        }
    }
}
