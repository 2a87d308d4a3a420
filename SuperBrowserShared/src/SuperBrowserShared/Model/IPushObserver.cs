/*
 * Told of new plugins, new messages, and new pop messages by id array.
 */
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Model
{
    public interface IPushObserver
    {
        void OnNewPlugin();

        void OnHasNewMsg();

        void OnHasNewPopMsg(JArray popMsgIds);
    }
}
