namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>The store's proxy line, as the server gives it in the store's "proxy" object.</summary>
    public class ProxyInfo
    {
        /// <summary>5: the store has no proxy and the browser goes out directly.</summary>
        public int ProxyType { get; set; }

        /// <summary>"1" when the proxy is reached through SSH.</summary>
        public string IsSshProxy { get; set; }

        /// <summary>Such as "socks5", "http" or "https".</summary>
        public string Scheme { get; set; }

        public string Ip { get; set; }

        public int Port { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
