// Stand-in for the Java class com.tencent.wxop.stat.StatServiceImpl: the analytics service of an
// app. It keeps the session, tracks pages, custom events (with their arguments or key-values,
// the common key-values of the event id and the environment attributes), timed events, errors,
// exceptions and reports, and writes the tracked events to its database, a JSON array in
// databases/wxop_stat.json under ANDROID_DATA_DIR. Sending them to the stats server has no
// stand-in here: commitEvents writes them to the database like flushDataToDB. Calls without a
// context are ignored.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Java.Interop;
using JavaSdk;

namespace com.tencent.wxop.stat
{
    /// <summary>
    /// Keeps all tracking state in static fields guarded by one lock. Each tracking call goes
    /// through Track and Event, which queue a JSON event in a pending list. The event is stamped
    /// with the report info's app key or else the started one, the session number, the time and the
    /// environment attributes. CommitEvents appends pending events to the database file and then
    /// drops them. Timed events pair Begin and End on a key built from the kind, the id and the
    /// arguments, so an end with different arguments gets no duration. The session number rises
    /// with each new session, and stopSession queues a session_end with the session's length before
    /// resetting it to zero.
    /// </summary>
    [JavaClass ("com/tencent/wxop/stat/StatServiceImpl")]
    sealed class StatServiceImpl : JavaInstance
    {
        const string INFO = "Lcom/tencent/wxop/stat/StatSpecifyReportedInfo;";

        static readonly object sync = new object ();
        static readonly List<JsonObject> pending = new List<JsonObject> ();
        static readonly Dictionary<string, long> begun = new Dictionary<string, long> ();
        static readonly Dictionary<string, Dictionary<object, object>> commonKeyValues = new Dictionary<string, Dictionary<object, object>> ();
        static Dictionary<object, object> envAttributes = new Dictionary<object, object> ();
        static JavaInstance appContext;
        static string appkey;
        static int session;
        static long sessionStart;

        static string Database => Path.Combine (Directory.CreateDirectory (Path.Combine (Jvm.DataDir, "databases")).FullName, "wxop_stat.json");

        // ---- context and service ----

        [JavaMethod ("setContext", "(Landroid/content/Context;)V")]
        public static void SetContext (JavaInstance context)
        {
            if (context != null)
                appContext = context;
        }

        /// <summary>The app's context; the first one given becomes it.</summary>
        [JavaMethod ("getContext", "(Landroid/content/Context;)Landroid/content/Context;")]
        public static JavaInstance GetContext (JavaInstance context)
        {
            lock (sync)
                return appContext ??= context;
        }

        /// <summary>Starts the service for the app key and opens a session; false without a context or key.</summary>
        [JavaMethod ("startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;" + INFO + ")Z")]
        public static bool StartStatService (JavaInstance context, string key, string sdkVersion, JavaInstance info)
        {
            if (context == null || string.IsNullOrWhiteSpace (key))
                return false;
            GetContext (context);
            lock (sync)
                appkey = key;
            StartNewSession (context, info);
            return true;
        }

        [JavaMethod ("setEnvAttributes", "(Landroid/content/Context;Ljava/util/Map;)V")]
        public static void SetEnvAttributes (JavaInstance context, JavaInstance attributes)
        {
            if (context != null)
                lock (sync)
                    envAttributes = new Dictionary<object, object> (Jvm.Map (attributes) ?? new Dictionary<object, object> ());
        }

        [JavaMethod ("setCommonKeyValueForKVEvent", "(Ljava/lang/String;Ljava/util/Properties;)V")]
        public static void SetCommonKeyValueForKVEvent (string eventId, JavaInstance properties)
        {
            if (eventId == null)
                return;
            lock (sync)
                if (Jvm.Map (properties) is Dictionary<object, object> map)
                    commonKeyValues [eventId] = new Dictionary<object, object> (map);
                else
                    commonKeyValues.Remove (eventId);
        }

        [JavaMethod ("getCommonKeyValueForKVEvent", "(Ljava/lang/String;)Ljava/util/Properties;")]
        public static JavaInstance GetCommonKeyValueForKVEvent (string eventId)
        {
            lock (sync)
                return eventId != null && commonKeyValues.TryGetValue (eventId, out var map)
                    ? Jvm.Object ("java/util/Properties", new Dictionary<object, object> (map)) : null;
        }

        // ---- sessions ----

        [JavaMethod ("startNewSession", "(Landroid/content/Context;" + INFO + ")V")]
        public static void StartNewSession (JavaInstance context, JavaInstance info)
        {
            if (context == null)
                return;
            lock (sync) {
                session++;
                sessionStart = Jvm.Now;
            }
            Track (context, "session_start", null, info, null);
        }

        [JavaMethod ("stopSession", "()V")]
        public static void StopSession ()
        {
            lock (sync) {
                if (session == 0)
                    return;
                Add (Event ("session_end", null, null, null, Jvm.Now - sessionStart));
                session = 0;
            }
        }

        /// <summary>An activity comes to the front: a session is opened if none is, and its page begins.</summary>
        [JavaMethod ("onResume", "(Landroid/content/Context;" + INFO + ")V")]
        public static void OnResume (JavaInstance context, JavaInstance info)
        {
            if (context == null)
                return;
            if (session == 0)
                StartNewSession (context, info);
            TrackBeginPage (context, PageOf (context), info);
        }

        [JavaMethod ("onPause", "(Landroid/content/Context;" + INFO + ")V")]
        public static void OnPause (JavaInstance context, JavaInstance info) => TrackEndPage (context, PageOf (context), info);

        /// <summary>The app leaves the screen: what it tracked is saved.</summary>
        [JavaMethod ("onStop", "(Landroid/content/Context;" + INFO + ")V")]
        public static void OnStop (JavaInstance context, JavaInstance info) => FlushDataToDB (context);

        static string PageOf (JavaInstance context) => context.Peer?.GetType ().Name ?? context.ClassName;

        // ---- pages and events ----

        [JavaMethod ("trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;" + INFO + ")V")]
        public static void TrackBeginPage (JavaInstance context, string page, JavaInstance info) => Begin (context, "page:" + page);

        [JavaMethod ("trackEndPage", "(Landroid/content/Context;Ljava/lang/String;" + INFO + ")V")]
        public static void TrackEndPage (JavaInstance context, string page, JavaInstance info)
            => Track (context, "page", page, info, null, End (context, "page:" + page));

        [JavaMethod ("trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;" + INFO + "[Ljava/lang/String;)V")]
        public static void TrackCustomEvent (JavaInstance context, string eventId, JavaInstance info, string [] args)
            => Track (context, "custom", eventId, info, Args (args));

        [JavaMethod ("trackCustomBeginEvent", "(Landroid/content/Context;Ljava/lang/String;" + INFO + "[Ljava/lang/String;)V")]
        public static void TrackCustomBeginEvent (JavaInstance context, string eventId, JavaInstance info, string [] args)
            => Begin (context, "custom:" + eventId + Args (args)?.ToJsonString ());

        [JavaMethod ("trackCustomEndEvent", "(Landroid/content/Context;Ljava/lang/String;" + INFO + "[Ljava/lang/String;)V")]
        public static void TrackCustomEndEvent (JavaInstance context, string eventId, JavaInstance info, string [] args)
            => Track (context, "custom", eventId, info, Args (args), End (context, "custom:" + eventId + Args (args)?.ToJsonString ()));

        /// <summary>A custom event that lasted the given number of seconds.</summary>
        [JavaMethod ("trackCustomTimeIntervalEvent", "(Landroid/content/Context;ILjava/lang/String;[Ljava/lang/String;)V")]
        public static void TrackCustomTimeIntervalEvent (JavaInstance context, int seconds, string eventId, string [] args)
            => Track (context, "custom", eventId, null, Args (args), seconds * 1000L);

        [JavaMethod ("trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;" + INFO + ")V")]
        public static void TrackCustomKVEvent (JavaInstance context, string eventId, JavaInstance properties, JavaInstance info)
            => Track (context, "kv", eventId, info, KeyValues (eventId, properties));

        [JavaMethod ("trackCustomBeginKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;" + INFO + ")V")]
        public static void TrackCustomBeginKVEvent (JavaInstance context, string eventId, JavaInstance properties, JavaInstance info)
            => Begin (context, "kv:" + eventId + KeyValues (eventId, properties).ToJsonString ());

        [JavaMethod ("trackCustomEndKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;" + INFO + ")V")]
        public static void TrackCustomEndKVEvent (JavaInstance context, string eventId, JavaInstance properties, JavaInstance info)
        {
            var kv = KeyValues (eventId, properties);
            Track (context, "kv", eventId, info, kv, End (context, "kv:" + eventId + kv.ToJsonString ()));
        }

        /// <summary>A key-value event that lasted the given number of seconds.</summary>
        [JavaMethod ("trackCustomKVTimeIntervalEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;I" + INFO + ")V")]
        public static void TrackCustomKVTimeIntervalEvent (JavaInstance context, string eventId, JavaInstance properties, int seconds, JavaInstance info)
            => Track (context, "kv", eventId, info, KeyValues (eventId, properties), seconds * 1000L);

        // ---- reports ----

        [JavaMethod ("reportError", "(Landroid/content/Context;Ljava/lang/String;" + INFO + ")V")]
        public static void ReportError (JavaInstance context, string message, JavaInstance info) => Track (context, "error", message, info, null);

        [JavaMethod ("reportException", "(Landroid/content/Context;Ljava/lang/Throwable;" + INFO + ")V")]
        public static void ReportException (JavaInstance context, JavaInstance throwable, JavaInstance info)
        {
            if (throwable != null)
                Track (context, "exception", Jvm.Exception (throwable)?.ToString () ?? throwable.ClassName, info, null);
        }

        [JavaMethod ("reportQQ", "(Landroid/content/Context;Ljava/lang/String;" + INFO + ")V")]
        public static void ReportQQ (JavaInstance context, string qq, JavaInstance info) => Track (context, "qq", qq, info, null);

        [JavaMethod ("reportAccount", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAccount;" + INFO + ")V")]
        public static void ReportAccount (JavaInstance context, JavaInstance account, JavaInstance info) => Track (context, "account", null, info, Fields (account));

        [JavaMethod ("reportGameUser", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatGameUser;" + INFO + ")V")]
        public static void ReportGameUser (JavaInstance context, JavaInstance user, JavaInstance info) => Track (context, "game_user", null, info, Fields (user));

        [JavaMethod ("reportAppMonitorStat", "(Landroid/content/Context;Lcom/tencent/wxop/stat/StatAppMonitor;" + INFO + ")V")]
        public static void ReportAppMonitorStat (JavaInstance context, JavaInstance monitor, JavaInstance info) => Track (context, "monitor", null, info, Fields (monitor));

        /// <summary>Times a TCP connection to each host (host -> port) and tracks the times in ms (-1: no connection).</summary>
        [JavaMethod ("testSpeed", "(Landroid/content/Context;Ljava/util/Map;" + INFO + ")V")]
        public static void TestSpeed (JavaInstance context, JavaInstance hosts, JavaInstance info)
        {
            var targets = Jvm.Map (hosts);
            if (context == null || targets == null)
                return;
            Task.Run (() => {
                var times = new JsonObject ();
                foreach (var e in targets) {
                    var clock = Stopwatch.StartNew ();
                    try {
                        using var client = new TcpClient ();
                        var port = Convert.ToInt32 ((e.Value as JavaInstance)?.Value ?? e.Value);
                        times [e.Key.ToString ()] = client.ConnectAsync (e.Key.ToString (), port).Wait (3000) ? clock.ElapsedMilliseconds : -1;
                    } catch (Exception) {
                        times [e.Key.ToString ()] = -1;
                    }
                }
                Track (context, "speed", null, info, times);
            });
        }

        /// <summary>The hosts to time come with the call; without them there is nothing to test.</summary>
        [JavaMethod ("testSpeed", "(Landroid/content/Context;)V")]
        public static void TestSpeed (JavaInstance context) { }

        // ---- the database ----

        [JavaMethod ("flushDataToDB", "(Landroid/content/Context;)V")]
        public static void FlushDataToDB (JavaInstance context) => CommitEvents (context, -1);

        [JavaMethod ("onLowMemory", "(Landroid/content/Context;)V")]
        public static void OnLowMemory (JavaInstance context) => FlushDataToDB (context);

        /// <summary>Writes up to max pending events (all for -1) to the database.</summary>
        [JavaMethod ("commitEvents", "(Landroid/content/Context;I)V")]
        public static void CommitEvents (JavaInstance context, int max)
        {
            if (context == null)
                return;
            lock (sync) {
                var batch = pending.Take (max < 0 ? pending.Count : max).ToList ();
                if (batch.Count == 0)
                    return;
                var file = Database;
                var stored = File.Exists (file) ? JsonNode.Parse (File.ReadAllText (file)).AsArray () : new JsonArray ();
                foreach (var e in batch)
                    stored.Add (e);
                File.WriteAllText (file, stored.ToJsonString ());
                pending.RemoveRange (0, batch.Count);
            }
        }

        // ---- helpers ----

        static void Begin (JavaInstance context, string key)
        {
            if (context != null)
                lock (sync)
                    begun [key] = Jvm.Now;
        }

        /// <summary>How long ago the thing begun under key began; null if it never did.</summary>
        static long? End (JavaInstance context, string key)
        {
            lock (sync)
                return context != null && begun.Remove (key, out var start) ? Jvm.Now - start : (long?) null;
        }

        static void Track (JavaInstance context, string type, string id, JavaInstance info, JsonNode data, long? duration = null)
        {
            if (context == null)
                return;
            lock (sync)
                Add (Event (type, id, data, info, duration));
        }

        static JsonObject Event (string type, string id, JsonNode data, JavaInstance info, long? duration)
        {
            var e = new JsonObject {
                ["type"] = type,
                ["appkey"] = info?.ReadField ("appKey") as string ?? appkey,
                ["session"] = session,
                ["time"] = Jvm.Now,
                ["env"] = Strings (envAttributes),
            };
            if (id != null)
                e ["id"] = id;
            if (data != null)
                e ["data"] = data;
            if (duration != null)
                e ["duration"] = duration;
            return e;
        }

        static void Add (JsonObject e) => pending.Add (e);

        static JsonArray Args (string [] args) => args == null ? null : new JsonArray (args.Select (a => (JsonNode) a).ToArray ());

        /// <summary>The event id's common key-values overlaid with the event's own.</summary>
        static JsonObject KeyValues (string eventId, JavaInstance properties)
        {
            var all = new Dictionary<object, object> ();
            lock (sync)
                if (eventId != null && commonKeyValues.TryGetValue (eventId, out var common))
                    foreach (var kv in common)
                        all [kv.Key] = kv.Value;
            foreach (var kv in Jvm.Map (properties) ?? new Dictionary<object, object> ())
                all [kv.Key] = kv.Value;
            return Strings (all);
        }

        static JsonObject Strings (Dictionary<object, object> map)
        {
            var o = new JsonObject ();
            foreach (var kv in map)
                o [kv.Key.ToString ()] = kv.Value?.ToString ();
            return o;
        }

        static JsonObject Fields (JavaInstance obj)
        {
            if (obj == null)
                return null;
            var o = new JsonObject ();
            foreach (var name in obj.FieldNames ())
                o [name] = obj.ReadField (name)?.ToString ();
            return o;
        }
    }
}
