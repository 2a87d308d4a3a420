// Stand-in for the Java class com.umeng.commonsdk.statistics.internal.StatTracer: counts the
// analytics SDK's report requests (successes, failures, last success, latency of the last one,
// first activation) and saves the counts in the SDK's default preferences, from which the next
// tracer starts.
using Java.Interop;
using JavaSdk;

namespace com.umeng.commonsdk.statistics.@internal
{
    [JavaClass ("com/umeng/commonsdk/statistics/internal/StatTracer")]
    sealed class StatTracer : JavaInstance
    {
        static StatTracer instance;

        [JavaField ("mSuccessfulRequest")] public int mSuccessfulRequest;
        [JavaField ("mFailedRequest")] public int mFailedRequest;
        [JavaField ("mLastSuccessfulRequestTime")] public long mLastSuccessfulRequestTime;

        PreferenceWrapper.Preferences prefs;
        long firstActivateTime, lastRequestTime, requestStart;
        int lastRequestLatency;

        [JavaMethod ("getInstance", "(Landroid/content/Context;)Lcom/umeng/commonsdk/statistics/internal/StatTracer;")]
        public static StatTracer GetInstance (JavaInstance context)
        {
            var prefs = PreferenceWrapper.GetDefault (context);
            lock (typeof (StatTracer)) {
                if (instance == null) {
                    instance = (StatTracer) JavaRuntime.Add (new StatTracer { prefs = prefs });
                    instance.Load ();
                }
                return instance;
            }
        }

        void Load ()
        {
            mSuccessfulRequest = (int) prefs.GetLong ("successful_request", 0);
            mFailedRequest = (int) prefs.GetLong ("failed_requests", 0);
            mLastSuccessfulRequestTime = prefs.GetLong ("last_request_time", 0);
            lastRequestLatency = (int) prefs.GetLong ("last_request_spent_ms", 0);
            firstActivateTime = prefs.GetLong ("first_activate_time", 0);
        }

        [JavaMethod ("saveSate", "()V")]
        public void SaveSate ()
        {
            prefs.PutLong ("successful_request", mSuccessfulRequest);
            prefs.PutLong ("failed_requests", mFailedRequest);
            prefs.PutLong ("last_request_time", mLastSuccessfulRequestTime);
            prefs.PutLong ("last_request_spent_ms", lastRequestLatency);
            prefs.PutLong ("first_activate_time", firstActivateTime);
        }

        [JavaMethod ("getFirstActivateTime", "()J")]
        public long GetFirstActivateTime () => firstActivateTime;

        /// <summary>No request has succeeded yet.</summary>
        [JavaMethod ("isFirstRequest", "()Z")]
        public bool IsFirstRequest () => mLastSuccessfulRequestTime == 0;

        [JavaMethod ("getLastReqTime", "()J")]
        public long GetLastReqTime () => lastRequestTime;

        [JavaMethod ("getLastRequestLatency", "()I")]
        public int GetLastRequestLatency () => lastRequestLatency;

        [JavaMethod ("logRequestStart", "()V")]
        public void LogRequestStart () => lastRequestTime = requestStart = Jvm.Now;

        [JavaMethod ("logRequestEnd", "()V")]
        public void LogRequestEnd ()
        {
            if (requestStart > 0)
                lastRequestLatency = (int) (Jvm.Now - requestStart);
        }

        /// <summary>Counts a success; the first one that activates the app marks the activation time.</summary>
        [JavaMethod ("logSuccessfulRequest", "(Z)V")]
        public void LogSuccessfulRequest (bool activates)
        {
            mSuccessfulRequest++;
            mLastSuccessfulRequestTime = Jvm.Now;
            if (activates && firstActivateTime == 0)
                firstActivateTime = mLastSuccessfulRequestTime;
        }

        [JavaMethod ("logFailedRequest", "()V")]
        public void LogFailedRequest () => mFailedRequest++;

        [JavaMethod ("onRequestStart", "()V")]
        public void OnRequestStart () => LogRequestStart ();

        /// <summary>A request is over: its latency is taken and the counts are saved.</summary>
        [JavaMethod ("onRequestEnd", "()V")]
        public void OnRequestEnd ()
        {
            LogRequestEnd ();
            SaveSate ();
        }

        [JavaMethod ("onRequestSucceed", "(Z)V")]
        public void OnRequestSucceed (bool activates) => LogSuccessfulRequest (activates);

        [JavaMethod ("onRequestFailed", "()V")]
        public void OnRequestFailed () => LogFailedRequest ();
    }
}
