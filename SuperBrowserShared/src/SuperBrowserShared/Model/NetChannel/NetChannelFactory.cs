using SuperBrowser.Model;
using SuperBrowser.VPNService;
using SuperBrowserShared.Model.NetChannel.Channel;

namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>
    /// Picks the channel of a store's line: the proxy directly, the app's TLS relay for a store that
    /// asks for TLS (is_ssl), its SSH tunnel when the proxy is an SSH one (IsSshProxy "1") and asks
    /// for TLS, or its VPN for video verification, whose traffic a browser proxy does not carry.
    /// </summary>
    public static class NetChannelFactory
    {
        /// <summary>Stops the services an earlier channel left running and drops their settings.</summary>
        public static void CleanBGService()
        {
            AppNetChannels.SslChannel.StopService();
            AppNetChannels.SshChannel.StopService();
            TordeRaVpnService.shutDownService();
        }

        /// <summary>
        /// isIntermediary names no channel of its own: such a line reaches its proxy the way the
        /// other flags say.
        /// </summary>
        public static NetChannelBase Create(ProxyInfo proxyInfo, string browserId, bool isIntermediary, bool isVideoAuthType, bool isSsl)
        {
            if (isVideoAuthType)
            {
                return new AppNetChannels.VpnChannel(proxyInfo, browserId);
            }
            if (isSsl)
            {
                return proxyInfo?.IsSshProxy == "1" ? new AppNetChannels.SshChannel(proxyInfo, browserId) : new AppNetChannels.SslChannel(proxyInfo, browserId);
            }
            return new DirectChannel(proxyInfo, browserId);
        }

        /// <summary>The line tried when the first one failed and allowed a retry: the proxy, directly.</summary>
        public static INetChannel CreateBackUpChannel(ProxyInfo proxyInfo, string browserId)
        {
            return new DirectChannel(proxyInfo, browserId);
        }
    }
}
