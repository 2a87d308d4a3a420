using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Native;

namespace SuperBrowserCommonShared.IPC
{
    /// <summary>
    /// The shared code's entry to the process-to-process channel: each call goes to the channel
    /// the app put in CommonNativeIMP, and does nothing while there is none.
    /// </summary>
    public static class CoreIPCChanne
    {
        public static void Start()
        {
            CommonNativeIMP.CoreIPCChanne?.Start();
        }

        public static void Stop()
        {
            CommonNativeIMP.CoreIPCChanne?.Stop();
        }

        public static Task SendMsg(string returnWin, string action, JObject jsonData)
        {
            return CommonNativeIMP.CoreIPCChanne?.SendMsg(returnWin, action, jsonData) ?? Task.CompletedTask;
        }
    }
}
