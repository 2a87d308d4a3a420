using System;

namespace SuperBrowserShared.Model.NetChannel.Channel
{
    /// <summary>
    /// The browser talks to the store's proxy itself: nothing runs on this side, and the channel
    /// gives the proxy's address (the arguments of Start, where given, in place of the store's).
    /// </summary>
    public class DirectChannel : NetChannelBase
    {
        private NetModel started;

        public DirectChannel(ProxyInfo proxyInfo, string channelTag) : base(proxyInfo, channelTag)
        {
        }

        public override NetModel Start(string scheme = null, string ip = null, int port = 0, string userName = null, string password = null)
        {
            var model = new NetModel
            {
                Scheme = (scheme ?? ProxyInfo?.Scheme) + "://",
                Ip = ip ?? ProxyInfo?.Ip,
                Port = port > 0 ? port : ProxyInfo?.Port ?? 0,
                Username = userName ?? ProxyInfo?.Username,
                Password = password ?? ProxyInfo?.Password,
            };
            // A proxy without scheme, address or port is a fault of the store's settings, which
            // another line does not mend.
            if (model.Scheme == "://" || string.IsNullOrEmpty(model.Ip) || model.Port <= 0)
            {
                return new NetModel { IsError = true };
            }
            started = model;
            return model;
        }

        public override Uri GetStartUpUri()
        {
            return started == null ? null : new Uri(started.Scheme + started.Ip + ":" + started.Port);
        }

        public override void Stop()
        {
            started = null;
        }

        public override bool IsAlive()
        {
            return started != null;
        }
    }
}
