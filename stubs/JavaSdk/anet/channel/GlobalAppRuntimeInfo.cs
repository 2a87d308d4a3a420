// Stand-in for the Java class anet.channel.GlobalAppRuntimeInfo: what the network library knows
// about the app it runs in (context, environment, process names, ids, background state, A/B
// buckets), kept for the process.
using System.Collections.Generic;
using anet.channel.entity;
using Java.Interop;
using JavaSdk;

namespace anet.channel
{
    [JavaClass ("anet/channel/GlobalAppRuntimeInfo")]
    sealed class GlobalAppRuntimeInfo : JavaInstance
    {
        internal static JavaInstance context;
        static ENV env = ENV.ONLINE;
        static string currentProcess, targetProcess, ttid, userId, utdid;
        static bool background;
        static readonly JavaInstance bucketInfo = Jvm.Object ("java/util/concurrent/CopyOnWriteArrayList", new List<object> ());

        [JavaMethod ("getContext", "()Landroid/content/Context;")]
        public static JavaInstance GetContext () => context;

        [JavaMethod ("setContext", "(Landroid/content/Context;)V")]
        public static void SetContext (JavaInstance value) => context = value;

        [JavaMethod ("getEnv", "()Lanet/channel/entity/ENV;")]
        public static ENV GetEnv () => env;

        /// <summary>A null environment leaves the current one.</summary>
        [JavaMethod ("setEnv", "(Lanet/channel/entity/ENV;)V")]
        public static void SetEnv (ENV value) => env = value ?? env;

        [JavaMethod ("getCurrentProcess", "()Ljava/lang/String;")]
        public static string GetCurrentProcess () => currentProcess;

        [JavaMethod ("setCurrentProcess", "(Ljava/lang/String;)V")]
        public static void SetCurrentProcess (string value) => currentProcess = value;

        [JavaMethod ("setTargetProcess", "(Ljava/lang/String;)V")]
        public static void SetTargetProcess (string value) => targetProcess = value;

        /// <summary>Whether this is the process the library is meant to run in; with no target
        /// named, every process is.</summary>
        [JavaMethod ("isTargetProcess", "()Z")]
        public static bool IsTargetProcess () => string.IsNullOrEmpty (targetProcess) || targetProcess == currentProcess;

        [JavaMethod ("isAppBackground", "()Z")]
        public static bool IsAppBackground () => background;

        [JavaMethod ("setBackground", "(Z)V")]
        public static void SetBackground (bool value) => background = value;

        [JavaMethod ("getTtid", "()Ljava/lang/String;")]
        public static string GetTtid () => ttid;

        [JavaMethod ("setTtid", "(Ljava/lang/String;)V")]
        public static void SetTtid (string value) => ttid = value;

        [JavaMethod ("getUserId", "()Ljava/lang/String;")]
        public static string GetUserId () => userId;

        [JavaMethod ("setUserId", "(Ljava/lang/String;)V")]
        public static void SetUserId (string value) => userId = value;

        [JavaMethod ("getUtdid", "()Ljava/lang/String;")]
        public static string GetUtdid () => utdid;

        [JavaMethod ("setUtdid", "(Ljava/lang/String;)V")]
        public static void SetUtdid (string value) => utdid = value;

        [JavaMethod ("getBucketInfo", "()Ljava/util/concurrent/CopyOnWriteArrayList;")]
        public static JavaInstance GetBucketInfo () => bucketInfo;

        /// <summary>Records the A/B bucket the app is in for a test, as "name_bucketid".</summary>
        [JavaMethod ("addBucketInfo", "(Ljava/lang/String;Ljava/lang/String;)V")]
        public static void AddBucketInfo (string name, string bucketId)
        {
            if (string.IsNullOrEmpty (name) || string.IsNullOrEmpty (bucketId))
                return;
            var list = (List<object>) bucketInfo.Value;
            lock (list)
                list.Add (name + "_" + bucketId);
        }
    }
}
