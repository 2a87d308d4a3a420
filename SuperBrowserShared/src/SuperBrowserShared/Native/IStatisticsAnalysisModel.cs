using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Native
{
    /// <summary>
    /// App analytics: app sessions, counted events, and exceptions and errors.
    /// </summary>
    public interface IStatisticsAnalysisModel
    {
        string GetDeviceId();

        void OnEnterApp();

        void OnExitApp();

        JObject GetSensorSuperProperties();

        void RecordCountEvent(string key, JObject data);

        void RecordException(string msg, Dictionary<string, string> data);

        void RecordError(string msg, Exception exception, bool isTask, Dictionary<string, string> data);
    }
}
