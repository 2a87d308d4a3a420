/*
 * Android VpnService that hosts the V2Ray point run by V2RayServiceManager. Callers first call
 * initService, which builds the config and writes it to v2ray.conf. They then call startService,
 * which launches the service only while that file exists and vpnStatus.conf does not. OnCreate
 * hands the service to the manager as its serviceControl, and OnStartCommand starts the point;
 * revocation, destruction and stopService each stop it. shutDownService stops the point, stops the
 * service and deletes the config file.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang.Ref;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowser.App;

namespace SuperBrowser.VPNService
{
    [Service(Label = "@string/app_name", Process = "com.welvozo.superbrowser",Exported = true, Name = "com.welvozo.smanager.TordeRaProxyOnlyService")]
    public class TordeRaProxyOnlyService : Android.Net.VpnService, IServiceControl
    {
        /// <summary>
        /// Path of a status file in the app data directory; while that file exists, the static
        /// startService does nothing.
        /// </summary>
        private static string vpnStatus 
        {
            get {
                return System.IO.Path.Combine(App.AndroidApp.This.DataDir.AbsolutePath, "vpnStatus.conf");
            }
        }

        //如果没有浏览器开启，且vpn没有启动的话
        public static void startService()
        {
            if (System.IO.File.Exists(V2RayConfig.configPath) && !System.IO.File.Exists(vpnStatus))
            {
                var intent = new Intent(App.AndroidApp.This, typeof(TordeRaProxyOnlyService));
                App.AndroidApp.This.StartService(intent);
            }
        }

        public static void initService(JObject configInfo,string remoteAddress,int remotePort,string ChannelTag)
        {
            V2RayServiceManager.Instance.config = V2RayConfig.initConfig(configInfo, remoteAddress, remotePort, ChannelTag);
        }

        public static void cleanFile()
        {
            if (System.IO.File.Exists(V2RayConfig.configPath))
            {
                System.IO.File.Delete(V2RayConfig.configPath);
            }
        }

        /// <summary>
        /// The point is stopped before the service, because stopV2rayPoint returns early once
        /// serviceControl no longer yields a service. The config file is deleted last, so later
        /// startService calls do nothing until initService runs again.
        /// </summary>
        public static void shutDownService()
        {
            V2RayServiceManager.Instance.stopV2rayPoint();

            var intent = new Intent(App.AndroidApp.This, typeof(TordeRaProxyOnlyService));
            App.AndroidApp.This.StopService(intent);
            cleanFile();
        }

        public override void OnCreate()
        {
            base.OnCreate();           
            V2RayServiceManager.Instance.serviceControl = new SoftReference(this);
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            V2RayServiceManager.Instance.startV2rayPoint();
            // Sticky lets the system restart the service after its process is killed. The intent
            // is not used, and the manager reloads its config from v2ray.conf when it holds none
            // in memory.
            return Android.App.StartCommandResult.Sticky;
        }

        


        public override void OnRevoke()
        {
            base.OnRevoke();
            V2RayServiceManager.Instance.stopV2rayPoint();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            V2RayServiceManager.Instance.stopV2rayPoint();
        }

        public Service getService()
        {
            return this;
        }

        public void startService(string param)
        {
        }

        public void stopService()
        {
            V2RayServiceManager.Instance.stopV2rayPoint();
            this.StopSelf();
        }

        /// <summary>
        /// Returns true without calling VpnService.Protect, so the callback's Protect reports 0 for
        /// every socket.
        /// </summary>
        public Boolean vpnProtect(int socket)
        {
            return true;
        }
        
    }
}
