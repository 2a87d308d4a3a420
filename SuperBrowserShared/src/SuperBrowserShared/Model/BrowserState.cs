/*
 * Plain serializable record of one browser's id, status, progress and message.
 */
using System;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class BrowserState
    {
        public string browserId;
        public int status;
        public int progress;
        public string msg = "";
    }
}
