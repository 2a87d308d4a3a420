using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Newtonsoft.Json.Linq;
using Renci.SshNet;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowser.VPNService
{
    /// <summary>
    /// Runs the SSH tunnel of a store's line in the keep-alive process: an SSH connection to the
    /// proxy's ip:port with its user and password, and a SOCKS proxy on 127.0.0.1:localPort whose
    /// connections go through it, as SSHProxy.conf says. It runs only while that file exists;
    /// KeepAliveService starts it again every 8 s, which leaves a running tunnel as it is.
    /// </summary>
    [Service(Label = "@string/app_name", Name = "com.welvozo.smanager.SSHProxyService", Process = "com.welvozo.superbrowser", Exported = true)]
    public class SSHProxyService : Service
    {
        private const string TAG = "SSHProxyService";

        private SshClient client;
        private ForwardedPortDynamic forwardedPort;

        public static string configPath => Path.Combine(AndroidApp.This.DataDir.AbsolutePath, "SSHProxy.conf");

        public static void StartService()
        {
            if (File.Exists(configPath))
            {
                var intent = new Intent(AndroidApp.This, typeof(SSHProxyService));
                AndroidApp.This.StartService(intent);
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            lock (this)
            {
                if (client != null && !client.IsConnected && forwardedPort?.IsStarted == true)
                {
                    Close();
                }
            }
            TaskHelpers.Run(Connect);
            return StartCommandResult.Sticky;
        }

        private void Connect()
        {
            SshClient connecting;
            ForwardedPortDynamic port;
            lock (this)
            {
                if (client != null)
                {
                    return;
                }
                var config = JObject.Parse(File.ReadAllText(configPath));
                client = connecting = new SshClient(config.Value<string>("ip"), config.Value<int>("port"), config.Value<string>("username"), config.Value<string>("password"));
                forwardedPort = port = new ForwardedPortDynamic("127.0.0.1", config.Value<uint>("localPort"));
            }
            try
            {
                connecting.Connect();
                connecting.AddForwardedPort(port);
                port.Start();
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Connect", e);
                lock (this)
                {
                    if (client == connecting)
                    {
                        Close();
                    }
                }
            }
        }

        /// <summary>Drops the tunnel; a connection still being made fails when its client is disposed.</summary>
        private void Close()
        {
            try
            {
                if (forwardedPort?.IsStarted == true)
                {
                    forwardedPort.Stop();
                }
                client?.Dispose();
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Close", e);
            }
            forwardedPort = null;
            client = null;
        }

        public override void OnDestroy()
        {
            lock (this)
            {
                Close();
            }
            base.OnDestroy();
        }
    }
}
