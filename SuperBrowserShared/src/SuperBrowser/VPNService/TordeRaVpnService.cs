/*
 * Android VPN service that builds the tunnel interface and passes its file descriptor over a
 * filesystem socket. Static helpers drive it: initService asks for VPN consent and, once consent
 * is given, writes the status file and builds the config through V2RayConfig.initConfig.
 * startService starts the service only while both the config file and the status file exist, and
 * shutDownService stops the V2Ray core and the service, then deletes both files. OnCreate
 * registers the instance as V2RayServiceManager's serviceControl, and the IServiceControl methods
 * at the end run setup, stop the service and protect sockets. A network callback keeps the
 * tunnel's underlying network set to the current network.
 */
using System;
using System.IO;
using System.Threading;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using Java.Lang.Ref;
using Android.App;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using Build = Android.OS.Build;
using String = System.String;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.VPNService
{
    /// <summary>
    /// Only a holder of BIND_VPN_SERVICE, in practice the system, may bind the service; the intent
    /// filter and metadata let Android find it as a VPN and offer it for always-on use.
    /// </summary>
    [Service(Label = "@string/app_name"
  , Name = "com.welvozo.smanager.TordeRaVpnService"
  , Process = "com.welvozo.superbrowser"
  , Permission = "android.permission.BIND_VPN_SERVICE"
  , Exported = true)]
    [IntentFilter(new String[] { "android.net.VpnService" })]
    [MetaData("android.net.VpnService.SUPPORTS_ALWAYS_ON", Value = "true")]
    public class TordeRaVpnService : VpnService, IServiceControl
    {
        // Request code that ties the consent activity's result to
        // registServiceToActivityForResult.
        public const int StartZxVpnServiceRuestCode = 12863;
        private ParcelFileDescriptor vpnInterface;
        private ConnectivityManager _connectivity;
        private NetworkRequest _defaultNetworkRequest;
        private Boolean isStart;


        // Shared by StartForeground and Notify, so both calls address the same notification.
        public static int NOTIFICATION_ID { get; private set; } = 56723;


        private static NotificationManager sManager;
        // Keeps the VPN's underlying network in step with the system: each available or changed
        // network becomes the single underlying network, and on loss null hands the choice back to
        // the system default network.
        public class DefaultNetworkCallback : ConnectivityManager.NetworkCallback
        {
            VpnService _service;

            public DefaultNetworkCallback(VpnService service)
            {
                _service = service;
            }

            public override void OnAvailable(Network network)
            {
                _service?.SetUnderlyingNetworks(new Network[] { network });
            }

            public override void OnCapabilitiesChanged(
                Network network,
                NetworkCapabilities networkCapabilities)
            {
                _service?.SetUnderlyingNetworks(new Network[] { network });
            }

            public override void OnLost(Network network)
            {
                _service?.SetUnderlyingNetworks(null);
            }
        }


        // Set when setup requests the network callback and cleared by stopV2Ray after
        // unregistering it, so a later setup registers a fresh one.
        private ConnectivityManager.NetworkCallback _defaultNetworkCallback;


        private ConnectivityManager.NetworkCallback defaultNetworkCallback
        {
            get
            {
                if (_defaultNetworkCallback == null)
                {
                    _defaultNetworkCallback = new DefaultNetworkCallback(this);
                }

                return _defaultNetworkCallback;
            }
        }

        private ConnectivityManager connectivity
        {
            get
            {
                if (_connectivity == null)
                {
                    _connectivity = GetSystemService(Context.ConnectivityService) as
                        ConnectivityManager;
                }

                return _connectivity;
            }
        }
        private NetworkRequest defaultNetworkRequest
        {
            get
            {
                if (_defaultNetworkRequest == null)
                {
                    // Matches networks with internet access that are not restricted; built once
                    // and reused.
                    NetworkRequest.Builder builder = new NetworkRequest.Builder();

                    builder.AddCapability(NetCapability.Internet);
                    builder.AddCapability(NetCapability.NotRestricted);

                    _defaultNetworkRequest = builder.Build();
                }
                return _defaultNetworkRequest;
            }
        }
        // startService checks only that this file exists; initService writes it after consent and
        // cleanFile deletes it.
        public static string vpnStatus => Path.Combine(AndroidApp.This.DataDir.AbsolutePath, "vpnStatus.conf");

        public static void startService()
        {
            if (File.Exists(V2RayConfig.configPath) && File.Exists(vpnStatus))
            {
                Intent intent = new Intent(AndroidApp.This, typeof(TordeRaVpnService));
                AndroidApp.This.StartService(intent);
            }
        }



        /// <summary>
        /// 用于接收vpn service的启动Result
        /// </summary>
        public static void registServiceToActivityForResult(Action action)
        {
            // Falls back to MainActivity.Instance when no activity is current.
            var activity = BaseActivity.currentActivity == null ? MainActivity.Instance : BaseActivity.currentActivity;
            // The handler removes itself on the result with this request code, or at once when no
            // consent is asked, so a later OK result runs only the action of its own call.
            EventHandler<BaseActivity.ActivityResultArg> onResult = null;
            activity.onActivityResultEvent += onResult = (obj, arg) =>
            {
                if (arg.reqCode == StartZxVpnServiceRuestCode)
                    activity.onActivityResultEvent -= onResult;
                if (arg.result == Result.Ok && arg.reqCode == StartZxVpnServiceRuestCode)
                    action?.Invoke();
            };
            // Prepare returns a consent intent when the user has not yet approved this app as a
            // VPN, and null when approval already exists, in which case the action runs at once.
            Intent intent = VpnService.Prepare(activity.ApplicationContext);
            if (intent != null)
            {
                activity.StartActivityForResult(intent, StartZxVpnServiceRuestCode);
            }
            else
            {
                activity.onActivityResultEvent -= onResult;
                action?.Invoke();
            }
        }

        /// <summary>
        /// 初始化代理服务
        /// </summary>
        /// 
        /// <param name="configInfo">配置参数</param>
        /// <param name="remoteAddress">服务器地址</param>
        /// <param name="remotePort">端口号</param>
        /// <param name="ChannelTag">通道标识</param>
        public static void initService(JObject configInfo, string remoteAddress, int remotePort, string ChannelTag)
        {
            registServiceToActivityForResult(() =>
            {
                // Runs only after consent, so the status file marks an approved, configured VPN
                // for later startService calls.
                File.WriteAllText(vpnStatus, "1");
                V2RayServiceManager.Instance.config = V2RayConfig.initConfig(configInfo, remoteAddress, remotePort, ChannelTag);
            });
        }

        public static void cleanFile()
        {
            if (File.Exists(V2RayConfig.configPath))
            {
                File.Delete(V2RayConfig.configPath);
            }
            if (File.Exists(vpnStatus))
            {
                File.Delete(vpnStatus);
            }
        }

        /// <summary>
        /// 关闭代理服务
        /// </summary>
        public static void shutDownService()
        {
            // The core stops before the service, and the files go last, so a later startService
            // does nothing until initService runs again.
            V2RayServiceManager.Instance.stopV2rayPoint();
            Intent intent = new Intent(AndroidApp.This, typeof(TordeRaVpnService));
            AndroidApp.This.StopService(intent);
            cleanFile();
        }

        public static string TAG = "TordeRaVpnService";
        public override void OnCreate()
        {
            LogHelper.Info(TAG, "OnCreate", "", null);
            base.OnCreate();
            // Keeps a repeated OnCreate on the same instance from registering it twice.
            if (isStart)
                return;
            isStart = true;
            // PermitAll lifts StrictMode's thread checks for the calling thread, so disk or
            // network work there is not flagged.
            StrictMode.SetThreadPolicy(new StrictMode.ThreadPolicy.Builder().PermitAll().Build());
            // A SoftReference lets the manager reach the service without keeping it alive by
            // itself.
            V2RayServiceManager.Instance.serviceControl = new SoftReference(this);
        }



        private static NotificationManager GetNotificationManager()
        {
            if (sManager == null)
            {
                sManager = AndroidApp.This.GetSystemService(Context.NotificationService) as NotificationManager;
            }
            return sManager;
        }
        private static Android.App.Notification GetNotification(String title, String text)
        {
            // On Android O and later the builder uses the "channel" channel that
            // StartServiceForeground creates; older versions have no channels.
            Android.App.Notification notification = (Build.VERSION.SdkInt >= BuildVersionCodes.O ? new Android.App.Notification.Builder(AndroidApp.This, "channel") : new Android.App.Notification.Builder(AndroidApp.This)).SetContentTitle(new Java.Lang.String(title)).SetContentText(new Java.Lang.String(text)).Build();
            notification.Icon = Resource.Mipmap.ic_launcher;
            notification.Flags = Android.App.NotificationFlags.OngoingEvent;
            // The ongoing flag keeps the notification from being swiped away; tapping it opens
            // KeepAliveActivity with a From extra through an immutable PendingIntent.
            Intent intent = new Intent(AndroidApp.This, typeof(KeepAliveActivity));
            intent.PutExtra("From", "KeepAliveService");
            intent.SetFlags(ActivityFlags.NewTask);
            notification.ContentIntent = Android.App.PendingIntent.GetActivity(AndroidApp.This, 0, intent, Android.App.PendingIntentFlags.Immutable);
            return notification;
        }
        // On O and later the Min-importance channel is created before StartForeground posts the
        // notification; below O the notification is only posted and the service does not enter the
        // foreground. Any exception is swallowed.
        public static void StartServiceForeground(Android.App.Service service)
        {
            try
            {
                NotificationManager nm = GetNotificationManager();
                if (nm != null)
                {
                    Android.App.Notification notification = GetNotification(service.GetString(Resource.String.AppName), service.GetString(Resource.String.KeepAliveTitle));
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        NotificationChannel channel = new NotificationChannel("channel", "KeepAliveService", Android.App.NotificationImportance.Min);
                        nm.CreateNotificationChannel(channel);
                        service.StartForeground(NOTIFICATION_ID, notification);
                    }
                    nm.Notify(NOTIFICATION_ID, notification);
                }
            }
            catch
            {
            }
        }


        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            LogHelper.Info(TAG, "OnStartCommand", "", null);
            V2RayServiceManager.Instance.startV2rayPoint();
            // Sticky asks Android to recreate the service after it is killed.
            return StartCommandResult.Sticky;
        }

        public override void OnRevoke()
        {
            LogHelper.Info(TAG, "OnRevoke", "", null);
            // The system calls OnRevoke when the VPN permission is withdrawn, for example when
            // another VPN takes over; the core and the tunnel are stopped.
            stopV2Ray(true);
            base.OnRevoke();
        }

        public override void OnDestroy()
        {
            LogHelper.Info(TAG, "OnDestroy", "", null);
            base.OnDestroy();
            isStart = false;
            stopV2Ray(true);
        }

        private String getLocalIpByBrowserId(string browserid)
        {
            try
            {
                long localIpFirst;
                long localIpSec;
                long localIpThd;
                long localIpFour;
                long id = long.Parse(browserid);
                // For a non-negative id the fourth octet runs from 2 to 251; a negative remainder
                // falls to the default 192.168 branch.
                long second_group = id % 4;
                // 第一段ip
                switch (second_group)
                {
                    case 0:
                        localIpFirst = 10;
                        break;
                    case 1:
                        localIpFirst = 10;
                        break;
                    case 2:
                        localIpFirst = 10;
                        break;
                    case 3:
                        localIpFirst = 192;
                        break;
                    default:
                        localIpFirst = 192;
                        break;
                }

                switch (second_group)
                {
                    case 0:
                        localIpSec = 0;
                        break;
                    case 1:
                        localIpSec = 1;
                        break;
                    case 2:
                        localIpSec = 2;
                        break;
                    case 3:
                        localIpSec = 168;
                        break;
                    default:
                        localIpSec = 168;
                        break;
                }

                localIpThd = 1;
                localIpFour = id % 250 + 2;
                return $"{localIpFirst}.{localIpSec}.{localIpThd}.{localIpFour}";
            }
            catch (Exception err)
            {
                // A missing or non-numeric id ends here, and setup then uses the address from its
                // parameter instead.
                return null;
            }
        }

        // param is a space-separated list of comma-separated tokens: m,MTU; s,search domain;
        // a,address,prefix; r,address,prefix; d,DNS server. Unknown tokens are ignored, and a
        // non-numeric number that gets parsed throws out of setup.
        private void setup(string param)
        {
            // Prepare returns non-null when consent has not been granted, and no tunnel is built
            // then.
            if (VpnService.Prepare(this) != null)
                return;

            bool enableLocalDNS = V2RayServiceManager.Instance.config.enableLocalDNS;
            string routingMode = V2RayServiceManager.Instance.config.routingMode;
            var allowedApplication = V2RayServiceManager.Instance.config.allowedApplication;

            Builder builder = new Builder(this);
            // AllowBypass lets apps opt out of the VPN by binding to another network.
            builder.AllowBypass();

            foreach (string item in param.Split(" "))
            {
                string[] parts = item.Split(",");
                if (parts.Length == 2 && parts[0].Equals("m"))
                {
                    builder.SetMtu(int.Parse(parts[1]));
                }
                if (parts.Length == 2 && parts[0].Equals("s"))
                {
                    builder.AddSearchDomain(parts[1]);
                }
                if (parts.Length == 3 && parts[0].Equals("a"))
                {
                    string localIpAddress = getLocalIpByBrowserId(V2RayServiceManager.Instance.config.browserId);
                    if (!string.IsNullOrEmpty(localIpAddress))
                    {
                        // A browser-derived address replaces the given one and uses a /32 prefix.
                        builder.AddAddress(localIpAddress, 32);
                    }
                    else
                    {
                        builder.AddAddress(parts[1], int.Parse(parts[2]));
                    }
                }
                if (parts.Length > 1 && parts[0].Equals("r"))
                {
                    // In routing modes 1 and 3 the given routes are not used: the :: route becomes
                    // 2000::/3, the global IPv6 unicast range. Every other route token adds all
                    // byPassIpAddress entries of the form address/prefix instead, or nothing when
                    // that list is empty.
                    if (routingMode.Equals("1") || routingMode.Equals("3"))
                    {
                        if (parts[1].Equals("::"))
                        {
                            builder.AddRoute("2000::", 3);
                        }
                        else if (V2RayServiceManager.Instance.config.byPassIpAddress != null && V2RayServiceManager.Instance.config.byPassIpAddress.Count > 0)
                        {
                            foreach (string byPassIp in V2RayServiceManager.Instance.config.byPassIpAddress) {
                                var tempValue = byPassIp.Split("/");
                                // Entries without exactly one slash, or with a non-numeric prefix,
                                // are skipped.
                                if (tempValue != null && tempValue.Length == 2 && int.TryParse(tempValue[1], out int prefix))
                                {
                                    builder.AddRoute(tempValue[0], prefix);
                                }
                            }
                        }
                    }
                    else
                    {
                        builder.AddRoute(parts[1], int.Parse(parts[2]));
                    }
                }
                if (parts.Length > 1 && parts[0].Equals("d"))
                {
                    builder.AddDnsServer(parts[1]);
                }
            }
            // Once any allowed application is added, only the listed apps go through the VPN.
            if (allowedApplication != null && allowedApplication.Count > 0)
            {
                foreach (string packageName in allowedApplication)
                {
                    builder.AddAllowedApplication(packageName);
                }
            }
            builder.SetSession(V2RayServiceManager.Instance.currentConfigName);

            try
            {
                // The previous interface is closed before a new one is established, so repeated
                // setup calls do not stack tunnels.
                vpnInterface?.Close();
                // From Android P on, the network callback reports the current physical network as
                // the tunnel's underlying network; it is requested once, as Android refuses a
                // callback that is already registered.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P && _defaultNetworkCallback == null)
                {
                    connectivity.RequestNetwork(defaultNetworkRequest, defaultNetworkCallback);
                }
                vpnInterface = builder.Establish();
            }
            catch (Exception e)
            {
                // Any failure here tears down the core and the service.
                stopV2Ray(true);
                return;
            }
            // Establish returns null when the VPN is not prepared; there is no tunnel to hand on.
            if (vpnInterface != null)
            {
                sendFd();
            }
        }

        // Passes the tunnel fd to whatever listens on the filesystem socket sock_path in the
        // package directory. Each try waits 2 s first, and failures are retried until the seventh,
        // which is logged, so the loop gives up after about 14 s.
        private void sendFd()
        {
            Java.IO.FileDescriptor fd = vpnInterface.FileDescriptor;
            Java.IO.File file = new Java.IO.File(VpnServiceUtils.packagePath(this), "sock_path");
            String path = file.AbsolutePath;
            TaskHelpers.RunLong(() =>
            {
                var times = 0;
                while (true)
                {
                    LocalSocket socket = null;
                    try
                    {
                        Thread.Sleep(2000);
                        socket = new LocalSocket();
                        LocalSocketAddress address = new LocalSocketAddress(path, LocalSocketAddress.Namespace.Filesystem);
                        socket.Connect(address);
                        // The fd travels as ancillary data with the next write, so the single byte
                        // is what carries it across.
                        socket.SetFileDescriptorsForSend(new Java.IO.FileDescriptor[] { fd });
                        socket.OutputStream.Write(new byte[] { 66 });
                    }
                    catch (Exception e)
                    {
                        // times reaches 6 after six failures, so the seventh failure stops the
                        // loop.
                        if (times > 5)
                        {
                            LogHelper.Exception(TAG, "sendFd Exception", e.Message, null);
                            break;
                        }
                        ++times;
                        continue;
                    }
                    finally
                    {
                        socket?.Close();
                    }
                    break;
                }
            });
        }

        // With isForced false only the core stops. The forced path also stops the service, closes
        // the interface and unregisters the network callback, ignoring errors.
        private void stopV2Ray(bool isForced = true)
        {
            LogHelper.Info(TAG, "stopV2Ray", "", null);
            V2RayServiceManager.Instance.stopV2rayPoint();
            if (isForced)
            {
                StopSelf();
                try
                {
                    vpnInterface?.Close();
                    if (_defaultNetworkCallback != null)
                    {
                        connectivity.UnregisterNetworkCallback(_defaultNetworkCallback);
                        // Cleared so the next setup on P and later registers the callback again.
                        _defaultNetworkCallback = null;
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        /**IServiceControl**/
        public Android.App.Service getService()
        {
            return this;
        }

        // IServiceControl entry that builds the tunnel from param as setup describes.
        public void startService(String param)
        {
            setup(param);
        }

        public void stopService() 
        {
            stopV2Ray(true);
            this.StopSelf();
        }

        public Boolean vpnProtect(int socket)
        {
            // Protect routes the socket outside the VPN, so traffic on it does not loop back into
            // the tunnel.
            return this.Protect(socket);
        }
    }
}
