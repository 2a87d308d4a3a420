/*
 * One log record. The current user's name and id are read from the app handler when it is built,
 * along with the local time. ToString turns all public fields, exception included, into one
 * compact JSON line ending in a newline, the line format of the log files.
 */
using System;
using Newtonsoft.Json;

namespace SuperBrowserCommonShared.Helpers
{
    public class LogInfo
    {
        public string userName;
        public string userId;
        public string browserId;
        public string tag;
        public string action;
        public string msg;
        public string time;
        public string type;
        public Exception exception;
        public bool isTask;

        public LogInfo(string type, string tag, string action, string msg,
            string browserId = null, Exception exception = null, bool isTask = false)
        {
            userName = AppHanderHolder.Hander?.UserName;
            userId = AppHanderHolder.Hander?.UserId;
            this.type = type;
            this.tag = tag;
            this.action = action;
            this.msg = msg;
            this.browserId = browserId;
            this.exception = exception;
            this.isTask = isTask;
            // Uses the current culture's default format, which LogHelper.Parse reads back to group
            // records by day.
            time = DateTime.Now.ToString();
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this,Formatting.None) + "\n";
        }
    }
}
