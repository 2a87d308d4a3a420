/*
 * Callbacks a channel raises for JSON messages, auth checks and closing.
 */
using Newtonsoft.Json.Linq;

namespace SuperBrowserCommonShared.IPC
{
    public interface ICoreIPCChanneObserver
    {
        void OnReceiveMsg(JObject jsonData);

        void OnCheckAutn(JObject jsonData);

        void OnMsgChannelClose();
    }
}
