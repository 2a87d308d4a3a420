using System;

namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>
    /// A line between one browser and its store's proxy, made from the store's proxy info; the
    /// channel tag is the browser id.
    /// </summary>
    public abstract class NetChannelBase : INetChannel
    {
        protected NetChannelBase(ProxyInfo proxyInfo, string channelTag)
        {
            ProxyInfo = proxyInfo;
            ChannelTag = channelTag;
        }

        public ProxyInfo ProxyInfo { get; }

        public string ChannelTag { get; }

        /// <summary>True for a channel that runs on its own rather than on top of another.</summary>
        public virtual bool IsRoot => true;

        public abstract NetModel Start(string scheme = null, string ip = null, int port = 0, string userName = null, string password = null);

        public virtual void ReStart()
        {
            Stop();
            Start();
        }

        public abstract Uri GetStartUpUri();

        /// <summary>Null when the browser's proxy is the start-up address itself.</summary>
        public virtual Uri GetStartUpProxyUrl()
        {
            return null;
        }

        public abstract void Stop();

        public abstract bool IsAlive();

        public virtual INetChannel FindNetChannel(Type clazz)
        {
            return clazz != null && clazz.IsInstanceOfType(this) ? this : null;
        }
    }
}
