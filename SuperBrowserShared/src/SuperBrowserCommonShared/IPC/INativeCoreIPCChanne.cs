/*
 * Contract for a JSON message channel: observers register under string ids, messages go to a
 * target with an action, and the channel starts, stops and restarts.
 */
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace SuperBrowserCommonShared.IPC
{
    public interface INativeCoreIPCChanne
    {
        bool IsStart { get; }

        string GetChannelId();

        void AddObserver(string id, ICoreIPCChanneObserver observer);

        void RemoveObserver(string id);

        Task SendMsg(string returnWin, string action, JObject jsonData);

        void Start();

        void Stop();

        void ReStart();

        bool SendMsgSelf(string action, JObject jsonData, int? processId);
    }
}
