/*
 * Turns an open result state into a message in the user's language, passing LanguageModel.GetStr a
 * Chinese and an English wording.
 */
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Browser
{
    /// <summary>The words for an open result state, in the user's language.</summary>
    public static class StateMsg
    {
        public static string GetOpenResultMsg(int state)
        {
            switch (state)
            {
                case 0:
                    return LanguageModel.GetStr("打开成功", "Opened");
                // -1 comes from StarBrowser when the window helper could not start the core.
                case BrowserProgress.CoreNotStarted:
                    return LanguageModel.GetStr("浏览器内核未能启动", "The browser core did not start");
                case BrowserProgress.OpenException:
                    return LanguageModel.GetStr("打开时出错", "Opening failed with an error");
                // State 5 is what OnStartBrowser reports for any failure before the core starts,
                // including a store detail that could not be fetched.
                case BrowserTaskInfo.State.fail:
                    return LanguageModel.GetStr("店铺的代理或黑白名单准备失败", "The store's proxy or black and white list could not be prepared");
                // Any other state gets the general wording.
                default:
                    return LanguageModel.GetStr("打开失败", "Opening failed");
            }
        }
    }
}
