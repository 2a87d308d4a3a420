/*
 * A process-wide singleton that owns the native V2Ray point and starts and stops it for the
 * hosting VPN service. The service registers itself through serviceControl, which also passes it
 * to the callback and points the native side at the app's paths. Until then, startV2rayPoint and
 * stopV2rayPoint return without acting. Starting copies the in-memory config, or one loaded from
 * v2ray.conf, onto the point and runs its loop. The native side calls into V2RayCallBack to set
 * up, protect sockets and shut down, each reaching the service through the same soft reference.
 */
using System;
using System.Net.NetworkInformation;
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Lang.Ref;
using Libv2ray;
using SuperBrowserCommonShared.Helpers;
using SuperBrowser.App;
using SuperBrowserShared.Model;

namespace SuperBrowser.VPNService
{
    public class V2RayServiceManager
    {

        public V2RayConfig config { get; set; }

        /// <summary>
        /// Milliseconds from Java's clock at the moment the callback's Setup last succeeded.
        /// </summary>
        public long lastQueryTime { get; set; }

        private static V2RayServiceManager _instance;

        /// <summary>
        /// Created on first access; the constructor also creates the native point, so that point
        /// lives for the rest of the process.
        /// </summary>
        public static V2RayServiceManager Instance{
            get
            {
                if (_instance == null)
                {                    
                    _instance = new V2RayServiceManager();
                }                
                return _instance;
            }
        }

        private ReceiveMessageHandler mMsgReceive = null;
        private V2RayPoint v2RayPoint;
        private V2RayCallBack callback;
        /// <summary>
        /// Replaced by the config's currentConfigName each time startV2rayPoint copies a config.
        /// </summary>
        public String currentConfigName = "Syleza";

        private V2RayServiceManager()
        {
            callback = new V2RayCallBack();
            v2RayPoint = Libv2ray.Libv2ray.NewV2RayPoint(callback);
        }

        /// <summary>
        /// Soft reference to the IServiceControl service, so holding it here does not by itself
        /// keep the service alive.
        /// </summary>
        private SoftReference _serviceControl;

        public SoftReference serviceControl
        {
            get
            {
                return _serviceControl;
            }
            set
            {
                _serviceControl = value;
                callback.serviceControl = _serviceControl;
                // Uses the service's application context. The native library directory gets a
                // trailing slash, and packagePath strips "files" from the files directory path.
                var ctx = ((IServiceControl)this._serviceControl?.Get()).getService().ApplicationContext;

                v2RayPoint.PackageName = VpnServiceUtils.packagePath(ctx);
                v2RayPoint.PackageCodePath = ctx.ApplicationInfo.NativeLibraryDir + "/";
                GO.Seq.SetContext(ctx);
            }
        }

        public void startV2rayPoint()
        {
            // Nothing starts without a registered service; TordeRaProxyOnlyService sets it in
            // OnCreate, before OnStartCommand calls here.
            IServiceControl sc = (IServiceControl)this.serviceControl?.Get();
            if (sc == null || sc.getService() == null)
            {
                return;
            }

            // A running point is left alone, so repeated start commands do not restart it.
            if (!v2RayPoint.IsRunning)
            {
                try
                {
                    // The config is reloaded from v2ray.conf only when none is held, which lets a
                    // restarted process resume with the last endpoint saved by initConfig.
                    if (config == null)
                    {
                        config = V2RayConfig.loadConfig();
                    }
                    v2RayPoint.ConfigureFileContent = config.configureFileContent;
                    v2RayPoint.EnableLocalDNS = config.enableLocalDNS;
                    v2RayPoint.ForwardIpv6 = config.forwardIpv6;
                    v2RayPoint.DomainName = config.domainName;
                    v2RayPoint.ProxyOnly = config.proxyOnly;
                    currentConfigName = config.currentConfigName;
  
                } catch (Exception e)
                {
                    // A failure here is only logged, and RunLoop still runs with whatever fields
                    // were copied.
                    LogHelper.Exception("V2RayServiceManager","startV2rayPoint 1", e.Message);
                }

                try
                {
                    v2RayPoint.RunLoop();
                }
                catch (Exception e)
                {
                    LogHelper.Exception("V2RayServiceManager","startV2rayPoint 2", e.Message);
                }
            }
        }


        public void stopV2rayPoint()
        {
            Service service = ((IServiceControl)this.serviceControl?.Get())?.getService();
            if (service == null)
            {
                 return;
            }

            // The loop is stopped only if it is running; the receiver step below runs either way.
            if (v2RayPoint.IsRunning)
            {
                try
                {
                    v2RayPoint.StopLoop();
                }
                catch (Exception e)
                {
                    LogHelper.Exception("V2RayServiceManager","stopV2rayPoint 1", e.Message);
                }
            }

            try
            {
                if (mMsgReceive != null)
                {
                    // Unregister errors are logged and swallowed, so this step never throws.
                    service.UnregisterReceiver(mMsgReceive);
                }
            }catch(Exception e)
            {
                LogHelper.Exception("V2RayServiceManager", "stopV2rayPoint 2", e.Message);
            }
        }

        private class V2RayCallBack : Java.Lang.Object, IV2RayVPNServiceSupportsSet
        {
            public SoftReference serviceControl;
            public long OnEmitStatus(long p0, string p1)
            {
                // do nothing; just for V2Ray's statistic; dummy
                return 0;
            }
            
            public long Prepare() {
                //not needed, since the we call from VPNService always
                return 0;
            }

            /// <summary>
            /// Returns 0 when no service is registered or when vpnProtect accepts the socket, and 1
            /// when it refuses.
            /// </summary>
            public long Protect(long p0)
            {
                IServiceControl sc = (IServiceControl)(this.serviceControl?.Get());
                if (sc == null)
                {
                    return 0;
                }
                if (sc.vpnProtect((int)p0))
                {
                    return 0;
                }else{
                    return 1;
                }
            }

            /// <summary>
            /// Returns 0 and records lastQueryTime when the service's startService(p0) completes.
            /// Returns -1 when no service is registered or the call throws.
            /// </summary>
            public long Setup(string p0) {
                IServiceControl sc = (IServiceControl)(this.serviceControl?.Get());
                if (sc == null)
                {
                    return -1;
                }
                try
				{
                    sc.startService(p0);
                    V2RayServiceManager.Instance.lastQueryTime = Java.Lang.JavaSystem.CurrentTimeMillis();
					return 0;
				}
				catch (Exception)
				{
					return -1;
				}
            }
            
            // 停止v2ray代理
            public long Shutdown() {
                // CloseAllWebBrowser(5) runs on every path, even without a registered service; the
                // result is 0 only when stopService completes.
                IServiceControl sc = (IServiceControl)(this?.serviceControl?.Get());
                if (sc == null)
                {
                    BrowserManagerModel.CloseAllWebBrowser(5);
                    return -1;
                }
                try
				{
                    sc.stopService();
                    BrowserManagerModel.CloseAllWebBrowser(5);
					return 0;
				}
				catch (Exception)
				{
                    BrowserManagerModel.CloseAllWebBrowser(5);
					return -1;
				}
            }
        }

        private class ReceiveMessageHandler : BroadcastReceiver
        {
            private IServiceControl _serviceControl;
            public ReceiveMessageHandler(IServiceControl serviceControl)
            {
                _serviceControl = serviceControl;
            }

            public override void OnReceive(Context context, Intent intent)
            {
            }
        }
    }
}
