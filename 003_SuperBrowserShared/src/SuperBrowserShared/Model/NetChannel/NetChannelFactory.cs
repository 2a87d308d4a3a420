using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model.NetChannel.Channel;

namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>The ways a browser can reach its store's proxy.</summary>
    public enum NetChannelKind
    {
        /// <summary>The browser talks to the proxy itself.</summary>
        Direct,
        /// <summary>A TLS relay from 127.0.0.1 to the proxy, for a store that asks for TLS (is_ssl).</summary>
        Ssl,
        /// <summary>An SSH tunnel to the proxy, for a store whose proxy is an SSH one (IsSshProxy "1") and asks for TLS.</summary>
        Ssh,
        /// <summary>A device VPN to the proxy through the V2Ray core, for video verification, whose traffic a browser proxy does not carry.</summary>
        Vpn,
    }

    /// <summary>
    /// The channels that run in the app's Android services (the keep-alive process): the app gives
    /// one to NetChannelFactory.Init at start.
    /// </summary>
    public interface INetChannelProvider
    {
        /// <summary>A channel of that kind to the proxy, or null when the app has none of it.</summary>
        NetChannelBase CreateChannel(NetChannelKind kind, ProxyInfo proxyInfo, string browserId);

        /// <summary>Stops the background services an earlier channel left running and drops their settings.</summary>
        void CleanBGService();
    }

    /// <summary>
    /// Picks the channel of a store's line. The direct one is run here; the others come from the
    /// app's provider, and without one such a line cannot be opened (its start gives an error).
    /// </summary>
    public static class NetChannelFactory
    {
        private static readonly string TAG = "NetChannelFactory";
        private static INetChannelProvider sProvider;

        public static void Init(INetChannelProvider provider)
        {
            sProvider = provider;
        }

        public static void CleanBGService()
        {
            sProvider?.CleanBGService();
        }

        /// <summary>
        /// isIntermediary names no channel of its own: such a line reaches its proxy the way the
        /// other flags say.
        /// </summary>
        public static NetChannelBase Create(ProxyInfo proxyInfo, string browserId, bool isIntermediary, bool isVideoAuthType, bool isSsl)
        {
            NetChannelKind kind = NetChannelKind.Direct;
            if (isVideoAuthType)
            {
                kind = NetChannelKind.Vpn;
            }
            else if (isSsl)
            {
                kind = proxyInfo?.IsSshProxy == "1" ? NetChannelKind.Ssh : NetChannelKind.Ssl;
            }
            if (kind == NetChannelKind.Direct)
            {
                return new DirectChannel(proxyInfo, browserId);
            }
            NetChannelBase channel = sProvider?.CreateChannel(kind, proxyInfo, browserId);
            if (channel == null)
            {
                LogHelper.Warn(TAG, "Create", "no " + kind + " channel in this app", browserId);
            }
            return channel;
        }

        /// <summary>The line tried when the first one failed and allowed a retry: the proxy, directly.</summary>
        public static INetChannel CreateBackUpChannel(ProxyInfo proxyInfo, string browserId)
        {
            return new DirectChannel(proxyInfo, browserId);
        }
    }
}
