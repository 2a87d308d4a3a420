/*
 * A network channel with a tag and a root flag that returns a NetModel when started. It exposes
 * startup and proxy URIs, liveness, and a lookup of another channel by type. Its observer hears
 * start, stop and restart for a browser id.
 */
using System;

namespace SuperBrowserShared.Model.NetChannel
{
    public interface INetChannel
    {
        string ChannelTag { get; }

        bool IsRoot { get; }

        /// <summary>
        /// Every parameter is optional: port defaults to 0 and the strings to null.
        /// </summary>
        NetModel Start(string scheme = null, string ip = null, int port = 0, string userName = null, string password = null);

        /// <summary>
        /// 由于网络问题，导致重启通道。
        /// </summary>
        void ReStart();

        Uri GetStartUpUri();

        Uri GetStartUpProxyUrl();

        /// <summary>
        /// 断开网络链接(但保存当前的配置状态)，手动执行时用
        /// </summary>
        void Stop();

        bool IsAlive();

        INetChannel FindNetChannel(Type clazz);
    }

    public interface INetChannelObserver
    {
        void OnStart(INetChannel netChannel, string browserId);

        void OnStop(INetChannel netChannel, string browserId);

        /// <summary>
        /// 断开网络链接(浏览器内部会尝试重新连接，切换通道不用处理）
        /// </summary>
        void OnReStart(INetChannel netChannel, string browserId);
    }
}
