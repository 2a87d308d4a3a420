using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>
    /// What starting a channel gave: the proxy the browser is to use, or an error, and whether the
    /// backup channel is worth a try after it.
    /// </summary>
    public class NetModel
    {
        public bool IsError { get; set; }

        /// <summary>The error came from the line (it may work another way), not from the store's settings.</summary>
        public bool Retry { get; set; }

        /// <summary>A device VPN carries the browser's traffic, so the browser needs no proxy of its own.</summary>
        public bool IsVpnService { get; set; }

        /// <summary>With its "://", such as "socks5://".</summary>
        public string Scheme { get; set; }

        public string Ip { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>Further entries of the browser's proxy config, which may replace the ones above.</summary>
        public JObject Extended { get; set; }
    }
}
