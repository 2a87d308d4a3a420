using Newtonsoft.Json.Linq;
using SuperBrowserShared.IPC;

namespace SuperBrowserShared.Modules
{
    /// <summary>Tells the plugin pages the app's authorisation status when it changes (1: the user granted it).</summary>
    public class AuthoModule : BaseNativeModule
    {
        public override string Name => "AuthoModule";

        public static void ChangeStatus(int status)
        {
            PluginWSChannel.SendMessageBrowserAll(new JObject
            {
                ["module"] = "AuthoModule",
                ["action"] = "ChangeStatus",
                ["returnObj"] = status
            });
        }
    }
}
