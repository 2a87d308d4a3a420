using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Native
{
    /// <summary>
    /// App analytics: app and browser sessions, page and timing events, counted events, HTTP
    /// requests, and exceptions and errors.
    /// </summary>
    public interface IStatisticsAnalysisModel
    {
        string GetDeviceId();

        void OnEnterApp();

        void OnExitApp();

        JObject GetSensorSuperProperties();

        void RecordCountEvent(string key, JObject data);

        void OnEnterBrowser(string browserID);

        void OnExitBrowser(string browserID);

        void RecordBKMKCkAppCentreEvent();

        void RecordCkBookmarkEvent(string browserID, JObject data);

        void RecordEndTimeEvent(string key, string tag, JObject data, string browserId);

        void RecordEnterPageEvent(string key, string tag, JObject data, string browserId);

        void RecordException(string msg, Dictionary<string, string> data);

        void RecordError(string msg, Exception exception, bool isTask, Dictionary<string, string> data);

        void RecordExitPageEvent(string key, string tag, string browserId);

        void RecordHttpRequestEndEvent(string requestKey, string url, string statusCode, string originalPostData);

        void RecordHttpRequestStartEvent(string key);

        void RecordStartTimeEvent(string key, string tag, string browserId);
    }
}
