/*
 * Implements the statistics interface by forwarding app enter and exit, super-property lookup and
 * count events to static members of SensorsAnalysisModel, and errors to BuglyAgentHelper. Enter,
 * exit and event recording are wrapped in TaskHelpers.Run. GetSensorSuperProperties instead runs
 * directly on the caller's thread and parses the JSON string it receives into a JObject.
 */
using Android.Content;
using Android.Provider;
using Android.Runtime;
using Android.Telephony;
using Com.Chteam.Agent;
using Java.Lang;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Models;
using SuperBrowserShared.Native;
using System;
using System.Collections.Generic;

namespace SuperBrowser.Helpers
{
    /// <summary>
    /// 统计分析
    /// </summary>
    class StatisticsAnalysisModel : IStatisticsAnalysisModel
    {
        private const string TAG = "StatisticsAnalysisModel";

        public StatisticsAnalysisModel()
        {
            // The instance is discarded; only what its constructor does is kept, since every call
            // below goes to static members of the class.
            new SensorsAnalysisModel();
        }

        public string GetDeviceId()
        {
            return "";
        }

        public void OnEnterApp()
        {
            TaskHelpers.Run(() => Helpers.SensorsAnalysisModel.OnEnterApp());
        }

        public void OnExitApp()
        {
            TaskHelpers.Run(() => Helpers.SensorsAnalysisModel.OnExitApp());
        }

        public JObject GetSensorSuperProperties()
        {
            // Unlike the recording methods this is not wrapped in TaskHelpers.Run, so malformed
            // JSON makes DeserializeObject throw straight to the caller.
            return JsonConvert.DeserializeObject<JObject>(Helpers.SensorsAnalysisModel.GetSensorSuperProperties());
        }

        public void RecordCountEvent(string key, JObject data)
        {
            // The lambda captures key and data themselves, not copies, so the same JObject reaches
            // SensorsAnalysisModel.RecordEvent.
            TaskHelpers.Run(() => Helpers.SensorsAnalysisModel.RecordEvent(key, data));
        }

        public void OnEnterBrowser(string browserID)
        {

        }

        public void OnExitBrowser(string browserID)
        {

        }

        public void RecordBKMKCkAppCentreEvent()
        {

        }

        public void RecordCkBookmarkEvent(string browserID, JObject data)
        {

        }

        public void RecordEndTimeEvent(string key, string tag, JObject data, string browserId)
        {

        }

        public void RecordEnterPageEvent(string key, string tag, JObject data, string browserId)
        {

        }

        public void RecordException(string msg, Dictionary<string, string> data)
        {

        }

        public void RecordError(string msg, System.Exception exception, bool isTask, Dictionary<string, string> data)
        {
            // Throwable.FromException needs an exception to wrap, so a null one is replaced by a
            // new exception carrying msg; isTask and data are not passed on.
            if (exception == null)
                exception = new System.Exception(msg);

            BuglyAgentHelper.PostCatchedException(Java.Lang.Throwable.FromException(exception));
        }

        public void RecordExitPageEvent(string key, string tag, string browserId)
        {

        }

        public void RecordHttpRequestEndEvent(string requestKey, string url, string statusCode, string originalPostData)
        {

        }

        public void RecordHttpRequestStartEvent(string key)
        {

        }

        public void RecordStartTimeEvent(string key, string tag, string browserId)
        {

        }
    }
}
