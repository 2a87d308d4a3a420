/*
 * Contract for host UI and process actions. Clipboard, file sending and file or folder picking
 * report back through Resolve and Reject callbacks rather than return values. Pay calls answer
 * with an int and a string, and browser start, stop, kill and activate return success flags.
 */
using Newtonsoft.Json.Linq;
using System;

namespace SuperBrowserCommonShared.Native
{
    public interface INativeWndowHelper
    {
        void ShowMessageBox(string messageBoxText, string caption = null);

        void ClipboardText(string text, Action Resolve, Action<Exception> Reject);

        void SendFile(string path, Action Resolve, Action<Exception> Reject);

        void SelectFile(JObject data, Action<JArray> Resolve, Action<Exception> Reject);

        void SelectFolder(Action<JArray> Resolve, Action<Exception> Reject);

        bool StartBrowser();

        void SetBrowserLocal(string local);

        bool ActivatedBrowser();

        bool StopBrowser();

        bool KillAllBrowser();

        bool CheckInstalledAndShowTip();

        void DoAliPay(string args, System.Action<int, string> Resolve);

        void DoWeChatPay(string args, System.Action<int, string> Resolve);

        bool WaitForVpnGrant();
    }
}
