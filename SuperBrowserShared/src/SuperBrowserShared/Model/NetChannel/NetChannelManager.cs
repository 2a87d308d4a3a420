using System;
using System.Collections.Generic;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowserShared.Model.NetChannel
{
    /// <summary>The running channel of each browser, by browser id; a browser has at most one.</summary>
    public static class NetChannelManager
    {
        private static readonly string TAG = "NetChannelManager";
        private static readonly Dictionary<string, INetChannel> sChannelMap = new Dictionary<string, INetChannel>();

        /// <summary>
        /// Stops the browser's former channel and starts this one. No channel is an error with no
        /// retry; a channel that throws is an error worth a retry.
        /// </summary>
        public static NetModel Start(INetChannel channel, string browserId)
        {
            Stop(browserId);
            if (channel == null)
            {
                return new NetModel { IsError = true };
            }
            lock (sChannelMap)
            {
                sChannelMap[browserId] = channel;
            }
            try
            {
                return channel.Start() ?? new NetModel { IsError = true };
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Start", e, browserId);
                return new NetModel { IsError = true, Retry = true };
            }
        }

        public static void Stop(string browserId)
        {
            INetChannel channel;
            lock (sChannelMap)
            {
                if (!sChannelMap.TryGetValue(browserId, out channel))
                {
                    return;
                }
                sChannelMap.Remove(browserId);
            }
            try
            {
                channel.Stop();
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "Stop", e, browserId);
            }
        }

        public static Uri GetStartUpProxyUrl(string browserId)
        {
            return Find(browserId)?.GetStartUpProxyUrl();
        }

        public static Uri GetStartUpUri(string browserId)
        {
            return Find(browserId)?.GetStartUpUri();
        }

        private static INetChannel Find(string browserId)
        {
            lock (sChannelMap)
            {
                return sChannelMap.TryGetValue(browserId, out INetChannel channel) ? channel : null;
            }
        }
    }
}
