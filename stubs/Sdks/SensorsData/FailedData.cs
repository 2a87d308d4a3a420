// Stand-in for the SensorsData analytics SDK's FailedData: what a consumer hands to
// ICallback.OnFailed when it could not send its rows.
using System;
using System.Collections.Generic;

namespace SensorsData.Analytics
{
    public class FailedData
    {
        public FailedData(string errorType, string failedMessage, List<Dictionary<string, Object>> failedData)
        {
            this.errorType = errorType;
            this.failedMessage = failedMessage;
            this.failedData = failedData;
        }

        public string errorType { get; }

        public string failedMessage { get; }

        public List<Dictionary<string, Object>> failedData { get; }
    }
}
