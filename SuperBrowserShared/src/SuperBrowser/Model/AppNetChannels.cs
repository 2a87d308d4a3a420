using System;
using System.IO;
using Android.Content;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.VPNService;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared;
using SuperBrowserShared.Model.NetChannel;
using SuperBrowserShared.Network;

namespace SuperBrowser.Model
{
    /// <summary>
    /// The app's channels for NetChannelFactory: the TLS relay (SSLProxyNativeStunelService), the
    /// SSH tunnel (SSHProxyService) and the VPN (TordeRaVpnService), each run by its service from
    /// the settings file it reads; a channel's stop ends its service and drops that file.
    /// </summary>
    internal static class AppNetChannels
    {
        /// <summary>The browser's proxy on 127.0.0.1:localPort, carried by a service of the app.</summary>
        internal abstract class LocalChannel : NetChannelBase
        {
            /// <summary>
            /// Non-null exactly between a successful Start and Stopped; it also supplies the
            /// address GetStartUpUri returns.
            /// </summary>
            private NetModel started;

            protected LocalChannel(ProxyInfo proxyInfo, string channelTag) : base(proxyInfo, channelTag)
            {
            }

            protected abstract NetModel StartService(int localPort);

            public override NetModel Start(string scheme = null, string ip = null, int port = 0, string userName = null, string password = null)
            {
                // Start's own parameters are ignored. A line without a scheme or ip, or with a
                // port of 0 or less, gets an error model, and neither the service nor the started
                // state is touched.
                if (string.IsNullOrEmpty(ProxyInfo?.Scheme) || string.IsNullOrEmpty(ProxyInfo.Ip) || ProxyInfo.Port <= 0)
                {
                    return new NetModel { IsError = true };
                }
                started = StartService(NetworkHelpers.GetUsablePort(ChannelTag));
                return started;
            }

            public override Uri GetStartUpUri()
            {
                return started == null ? null : new Uri(started.Scheme + started.Ip + ":" + started.Port);
            }

            public override bool IsAlive()
            {
                return started != null;
            }

            protected void Stopped()
            {
                started = null;
            }
        }

        /// <summary>A TLS relay from 127.0.0.1:localPort to the proxy; the browser speaks the proxy's own scheme through it.</summary>
        internal class SslChannel : LocalChannel
        {
            public SslChannel(ProxyInfo proxyInfo, string channelTag) : base(proxyInfo, channelTag)
            {
            }

            protected override NetModel StartService(int localPort)
            {
                // The settings are saved first because the service's StartService starts nothing
                // while its config file is missing.
                ZxSTunnelConfig.saveConfig(ChannelTag, ProxyInfo.Ip, ProxyInfo.Port, localPort);
                SSLProxyNativeStunelService.StartService();
                return new NetModel
                {
                    Scheme = ProxyInfo.Scheme + "://",
                    Ip = "127.0.0.1",
                    Port = localPort,
                    Username = ProxyInfo.Username,
                    Password = ProxyInfo.Password,
                };
            }

            /// <summary>
            /// The service is stopped before its config file is cleaned. Without the file, the
            /// keep-alive restart does not bring the relay back.
            /// </summary>
            public static void StopService()
            {
                AndroidApp.This.StopService(new Intent(AndroidApp.This, typeof(SSLProxyNativeStunelService)));
                ZxSTunnelConfig.cleanFile();
            }

            public override void Stop()
            {
                StopService();
                Stopped();
            }
        }

        /// <summary>An SSH connection to the proxy with its user and password; the browser's proxy is the tunnel's SOCKS port.</summary>
        internal class SshChannel : LocalChannel
        {
            public SshChannel(ProxyInfo proxyInfo, string channelTag) : base(proxyInfo, channelTag)
            {
            }

            protected override NetModel StartService(int localPort)
            {
                // Written before StartService, which checks that this file exists.
                File.WriteAllText(SSHProxyService.configPath, new JObject
                {
                    ["ip"] = ProxyInfo.Ip,
                    ["port"] = ProxyInfo.Port,
                    ["username"] = ProxyInfo.Username,
                    ["password"] = ProxyInfo.Password,
                    ["localPort"] = localPort,
                }.ToString());
                SSHProxyService.StartService();
                // The SOCKS port carries no credentials; only the SSH connection uses the user and
                // password.
                return new NetModel { Scheme = "socks5://", Ip = "127.0.0.1", Port = localPort };
            }

            public static void StopService()
            {
                AndroidApp.This.StopService(new Intent(AndroidApp.This, typeof(SSHProxyService)));
                // Deleting the file is what keeps the keep-alive from starting the tunnel again.
                File.Delete(SSHProxyService.configPath);
            }

            public override void Stop()
            {
                StopService();
                Stopped();
            }
        }

        /// <summary>The device VPN to the proxy through the V2Ray core, with the store's v2ray config.</summary>
        internal class VpnChannel : NetChannelBase
        {
            private bool started;

            public VpnChannel(ProxyInfo proxyInfo, string channelTag) : base(proxyInfo, channelTag)
            {
            }

            public override NetModel Start(string scheme = null, string ip = null, int port = 0, string userName = null, string password = null)
            {
                // The server's answer must parse as JSON; invalid text throws out of Start. A
                // missing or non-object data field gives an error model instead.
                var config = JObject.Parse(SSOSServerAPI.GetV2RayConfig(ChannelTag))["data"] as JObject;
                if (config == null)
                {
                    return new NetModel { IsError = true };
                }
                TordeRaVpnService.initService(config, ProxyInfo.Ip, ProxyInfo.Port, ChannelTag);
                // The service has already been initialised here; when the grant fails the result
                // is an error, and started stays false.
                if (!CommonNativeIMP.WndowHelper.WaitForVpnGrant())
                {
                    return new NetModel { IsError = true };
                }
                TordeRaVpnService.startService();
                started = true;
                // No address is given, since traffic goes through the device VPN rather than a
                // browser proxy.
                return new NetModel { IsVpnService = true };
            }

            public override Uri GetStartUpUri()
            {
                return started ? new Uri(ProxyInfo.Scheme + "://" + ProxyInfo.Ip + ":" + ProxyInfo.Port) : null;
            }

            public override void Stop()
            {
                // The service is shut down and the flag cleared whether or not Start succeeded.
                TordeRaVpnService.shutDownService();
                started = false;
            }

            public override bool IsAlive()
            {
                return started;
            }
        }
    }
}
