using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using SuperBrowser.App;
using SuperBrowserShared;

namespace SuperBrowser.VPNService
{
    /// <summary>
    /// Runs the TLS relay of a store's line in the keep-alive process: ZxTunnelManager's tunnel,
    /// from 127.0.0.1:localPort to ip:port as ZxSTunnel.conf (ZxSTunnelConfig) says. It runs only
    /// while that file exists; KeepAliveService starts it again every 8 s, which leaves a
    /// running tunnel as it is.
    /// </summary>
    [Service(Label = "@string/app_name", Name = "com.welvozo.smanager.SSLProxyNativeStunelService", Process = "com.welvozo.superbrowser", Exported = true)]
    public class SSLProxyNativeStunelService : Service
    {
        public static void StartService()
        {
            if (ZxSTunnelConfig.isConfigExist())
            {
                var intent = new Intent(AndroidApp.This, typeof(SSLProxyNativeStunelService));
                AndroidApp.This.StartService(intent);
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            ZxTunnelManager.Instance.startTunnelAsync();
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            ZxTunnelManager.Instance.stop();
            base.OnDestroy();
        }
    }
}
