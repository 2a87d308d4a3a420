using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SuperBrowserShared.Config;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// Resolves API hosts to an IP address ahead of the request, when the client config turns
    /// HTTP DNS on; an address is kept until a request to its host fails.
    /// </summary>
    public static class HttpDnsClient
    {
        private static readonly ConcurrentDictionary<string, string> sCache = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The IPv4 address of the URI's host, or null when HTTP DNS is off or the host does not
        /// resolve. refresh skips the kept address.
        /// </summary>
        public static string GetIp(Uri uri, bool refresh)
        {
            if (uri == null || !NetClientConfig.HttpDNSEnabled)
            {
                return null;
            }
            if (!refresh && sCache.TryGetValue(uri.Host, out string ip))
            {
                return ip;
            }
            try
            {
                ip = Dns.GetHostAddresses(uri.Host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString();
            }
            catch (SocketException)
            {
                ip = null;
            }
            if (ip != null)
            {
                sCache[uri.Host] = ip;
            }
            return ip;
        }

        public static void OnRequestError(string host, bool timeout)
        {
            if (host != null)
            {
                sCache.TryRemove(host, out _);
            }
        }
    }
}
