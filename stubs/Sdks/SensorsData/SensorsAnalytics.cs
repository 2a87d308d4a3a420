// Stand-in for the SensorsData analytics SDK's client (SensorsAnalytics) and its consumer
// (NewClientConsumer). Tracked events are kept (Tracked) and the consumer keeps the rows it has
// not sent in a file of its log folder. Rows go out only to the endpoint the setting
// SUPERBROWSER_ANALYTICS names (an address on this machine); the address an app hands the
// consumer is never called. Built with the app, whose IConsumer and ICallback it implements.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace SensorsData.Analytics
{
    public class SensorsAnalytics
    {
        readonly IConsumer consumer;
        readonly Dictionary<string, object> superProperties = new Dictionary<string, object> ();
        readonly List<Dictionary<string, object>> tracked = new List<Dictionary<string, object>> ();

        public SensorsAnalytics (IConsumer consumer, bool enableTimeFree)
        {
            this.consumer = consumer;
        }

        /// <summary>The rows tracked so far, oldest first.</summary>
        public IReadOnlyList<Dictionary<string, object>> Tracked {
            get {
                lock (tracked)
                    return tracked.ToArray ();
            }
        }

        /// <summary>Properties every later event carries; a later value replaces an earlier one.</summary>
        public void RegisterSuperPropperties (Dictionary<string, object> superPropertiesMap)
        {
            lock (superProperties)
                foreach (var pair in superPropertiesMap)
                    superProperties [pair.Key] = pair.Value;
        }

        public void Track (string distinctId, string eventName, Dictionary<string, object> properties)
        {
            if (string.IsNullOrEmpty (distinctId))
                throw new ArgumentException ("The distinct id is empty");
            if (string.IsNullOrEmpty (eventName))
                throw new ArgumentException ("The event name is empty");
            var all = new Dictionary<string, object> ();
            lock (superProperties)
                foreach (var pair in superProperties)
                    all [pair.Key] = pair.Value;
            foreach (var pair in properties ?? new Dictionary<string, object> ())
                all [pair.Key] = pair.Value;
            var row = new Dictionary<string, object> {
                ["type"] = "track",
                ["event"] = eventName,
                ["distinct_id"] = distinctId,
                ["time"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (),
                ["properties"] = all,
            };
            lock (tracked)
                tracked.Add (row);
            consumer.Send (row);
        }

        public void Flush () => consumer.Flush ();
    }

    /// <summary>Sends rows in batches of bulkSize, and every flushInterval milliseconds.</summary>
    public class NewClientConsumer : IConsumer
    {
        public const string EndpointSetting = "SUPERBROWSER_ANALYTICS";

        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };

        readonly object sync = new object ();
        readonly string pendingFile;
        readonly int bulkSize;
        readonly ICallback callback;
        readonly Timer timer;

        public NewClientConsumer (string serverUrl, string logDir, int bulkSize, int flushInterval, ICallback callback)
        {
            Directory.CreateDirectory (logDir);
            pendingFile = Path.Combine (logDir, "pending.log");
            this.bulkSize = Math.Max (1, bulkSize);
            this.callback = callback;
            timer = new Timer (_ => Flush (), null, flushInterval, flushInterval);
        }

        List<string> Pending () => File.Exists (pendingFile) ? File.ReadAllLines (pendingFile).Where (l => l.Length > 0).ToList () : new List<string> ();

        public void Send (Dictionary<string, object> message)
        {
            int count;
            lock (sync) {
                File.AppendAllText (pendingFile, JsonSerializer.Serialize (message) + "\n");
                count = Pending ().Count;
            }
            if (count >= bulkSize)
                Flush ();
        }

        public void Flush ()
        {
            var endpoint = Environment.GetEnvironmentVariable (EndpointSetting);
            List<string> rows;
            lock (sync) {
                rows = Pending ();
                if (rows.Count == 0 || string.IsNullOrEmpty (endpoint))
                    return;
                File.Delete (pendingFile);
            }
            try {
                var body = new StringContent ("[" + string.Join (",", rows) + "]", Encoding.UTF8, "application/json");
                http.PostAsync (endpoint, body).Result.EnsureSuccessStatusCode ();
            } catch (Exception e) {
                lock (sync)
                    File.AppendAllLines (pendingFile, rows);
                callback?.OnFailed (new FailedData ("NETWORK_ERROR", e.GetBaseException ().Message,
                    rows.Select (r => JsonSerializer.Deserialize<Dictionary<string, object>> (r)).ToList ()));
            }
        }

        public void Close () => timer.Dispose ();
    }
}
