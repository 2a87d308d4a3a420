// Stand-in for the Java class anet.channel.appmonitor.AppMonitor: the monitor the network library
// commits its stat records to. The default monitor keeps every record committed to it; an app can
// put its own monitor in place, and add an APM monitor that gets each record too.
using System.Collections.Generic;
using Java.Interop;

namespace anet.channel.appmonitor
{
    [JavaClass ("anet/channel/appmonitor/AppMonitor")]
    sealed class AppMonitor : JavaInstance
    {
        const string COMMIT_STAT = "(Lanet/channel/statist/StatObject;)V";

        static JavaInstance instance = JavaRuntime.Add (new DefaultAppMonitor ());
        static JavaInstance apmMonitor;

        [JavaMethod ("getInstance", "()Lanet/channel/appmonitor/IAppMonitor;")]
        public static JavaInstance GetInstance () => instance;

        /// <summary>Null keeps the current monitor.</summary>
        [JavaMethod ("setInstance", "(Lanet/channel/appmonitor/IAppMonitor;)V")]
        public static void SetInstance (JavaInstance monitor) => instance = monitor ?? instance;

        [JavaMethod ("setApmMonitor", "(Lanet/channel/appmonitor/IAppMonitor;)V")]
        public static void SetApmMonitor (JavaInstance monitor) => apmMonitor = monitor;

        /// <summary>A record that agrees in beforeCommit goes to the monitor and the APM monitor.</summary>
        internal static void Commit (JavaInstance stat)
        {
            if (stat == null || !(bool) stat.Call ("beforeCommit", "()Z"))
                return;
            instance.Call ("commitStat", COMMIT_STAT, stat);
            apmMonitor?.Call ("commitStat", COMMIT_STAT, stat);
        }

        [JavaClass ("anet/channel/appmonitor/DefaultAppMonitor", Implements = new [] { "anet/channel/appmonitor/IAppMonitor" })]
        sealed class DefaultAppMonitor : JavaInstance
        {
            readonly List<JavaInstance> committed = new List<JavaInstance> ();

            [JavaMethod ("commitStat", COMMIT_STAT)]
            public void CommitStat (JavaInstance stat)
            {
                lock (committed)
                    committed.Add (stat);
            }
        }
    }
}
