/*
 * Runs as a foreground service that keeps the app's proxy and VPN services started. OnCreate
 * starts a background loop that restarts them every eight seconds until OnDestroy sets
 * isDestroyed. Each legacy OnStart call also starts them once right away.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renci.SshNet;
using Renci.SshNet.Channels;
using SuperBrowser.Model;
using SuperBrowser.VPNService;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Config;
using SuperBrowserShared.Network;
using static SuperBrowserShared.Native.NativeIMP;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SuperBrowser.App
{
    [Service(Label = "@string/app_name", Name = "com.welvozo.smanager.KeepAliveService", Process = "com.welvozo.superbrowser", Exported = true)]
    public class KeepAliveService : Service
    {
        /// <summary>
        /// Volatile so the loop's thread sees the write that OnDestroy makes on the main thread.
        /// </summary>
        private volatile bool isDestroyed;

        /// <summary>
        /// 绑定当前服务
        /// </summary>
        public override IBinder OnBind(Android.Content.Intent intent)
        {
            // Returning null means clients cannot bind to this service; it can only be started.
            return null;
        }

        public static void StartService()
        {
            Intent intent = new Intent(AndroidApp.This, typeof(KeepAliveService));
            AndroidApp.This.StartService(intent);
        }

        public override void OnCreate()
        {
            base.OnCreate();
            ForegroundService.StartServiceForeground(this);
            Task.Run(() =>
            {
                while (!isDestroyed)
                {
                    KeepAliveProxyService();
                    Thread.Sleep(8000);
                }
            });

            return;
        }

        public override void OnDestroy()
        {
            isDestroyed = true;
            base.OnDestroy();
        }

        [Obsolete]
        public override void OnStart(Intent intent, int startId)
        {
            base.OnStart(intent, startId);
            KeepAliveProxyService();
        }

        private void KeepAliveProxyService()
        {
            // The four services start in this order each round. If one throws, the rest are
            // skipped until the next round eight seconds later. The exception is swallowed so the
            // loop keeps running.
            try
            {
                SSHProxyService.StartService();
                SSLProxyNativeStunelService.StartService();
                SuperBrowser.VPNService.TordeRaVpnService.startService();
                SuperBrowser.VPNService.TordeRaProxyOnlyService.startService();
            }
            catch
            {
            }
        }
    }
}
