/*
 * Calls the statistics bindings the way C# code does and checks what they keep: the request
 * tracer's counters, a Java callback invoked through JNI, and a custom event written to the stats
 * store. The tracer is a shared singleton, so its counts are compared against a baseline taken at
 * the start of the test. The event test redirects the data folder for its duration and restores
 * the earlier value in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Android.Content;
using Com.Tencent.Wxop.Stat;
using Com.Umeng.Commonsdk.Statistics.Internal;
using Com.Umeng.Commonsdk.Utils;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// ComUmengCommonsdk's and ComTencentWxopStat's bindings as a C# caller uses them. The
    /// Tencent test points ANDROID_DATA_DIR at a folder of its own for a while, and the app's parts
    /// read it, so the class runs apart from them.
    /// </summary>
    [Collection ("App")]
    public class UmengTencentBindingTests
    {
        [Fact]
        public void TheUmengTracerCountsRequests ()
        {
            // GetInstance returns one shared tracer whatever context is passed, so other tests'
            // counts may already be in it; the counters are read first as a baseline.
            var tracer = StatTracer.GetInstance (new ContextWrapper ());
            Assert.Same (tracer, StatTracer.GetInstance (new ContextWrapper ()));
            int succeeded = tracer.MSuccessfulRequest, failed = tracer.MFailedRequest;

            // One start, success, failure and end sequence raises each counter by exactly one and
            // stamps the request times.
            tracer.LogRequestStart ();
            tracer.LogSuccessfulRequest (true);
            tracer.LogFailedRequest ();
            tracer.LogRequestEnd ();

            Assert.Equal (succeeded + 1, tracer.MSuccessfulRequest);
            Assert.Equal (failed + 1, tracer.MFailedRequest);
            Assert.False (tracer.IsFirstRequest);
            Assert.True (tracer.LastReqTime > 0);
            Assert.True (tracer.FirstActivateTime > 0);
            Assert.True (tracer.LastRequestLatency >= 0);
        }

        /// <summary>
        /// Implements all three onFileLock overloads, but only the string-and-object one records
        /// its argument and returns true. A true result therefore shows which overload the call
        /// reached.
        /// </summary>
        class FileLock : Java.Lang.Object, IFileLockCallback
        {
            public Java.Lang.Object Locked;
            public bool OnFileLock (Java.IO.File p0, int p1) => false;
            public bool OnFileLock (string p0) => false;
            public bool OnFileLock (string p0, Java.Lang.Object p1) { Locked = p1; return true; }
        }

        [Fact]
        public void UmengHandsAFileLockCallbackItsStringObject ()
        {
            var callback = new FileLock ();
            // Calls onFileLock from the Java side by its JNI signature, so the binding itself
            // picks the C# overload.
            Assert.True ((bool) Java.Interop.JavaRuntime.Get (callback.Handle).Call ("onFileLock", "(Ljava/lang/String;Ljava/lang/Object;)Z", "umeng_lock", "payload"));
            // The object argument arrives as a Java string wrapper, not converted to a C# string.
            Assert.IsType<Java.Lang.String> (callback.Locked);
            Assert.Equal ("payload", callback.Locked.ToString ());
        }

        [Fact]
        public void ATencentEventIsTrackedAndReadBack ()
        {
            var dir = Directory.CreateTempSubdirectory ().FullName;
            var before = Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR");
            // The old value is saved first; setting a null value back removes the variable again.
            Environment.SetEnvironmentVariable ("ANDROID_DATA_DIR", dir);
            try {
                var context = new ContextWrapper ();
                Assert.True (StatServiceImpl.StartStatService (context, "appkey-1", "1.0", null));
                var common = new Java.Util.Properties ();
                common.SetProperty ("channel", "store");
                // Common key-values for the buy event are merged into each tracked buy event's
                // data, which is why channel is checked beside item below.
                StatServiceImpl.SetCommonKeyValueForKVEvent ("buy", common);
                var props = new Java.Util.Properties ();
                props.SetProperty ("item", "book");

                StatServiceImpl.TrackCustomKVEvent (context, "buy", props, null);
                // An event with no context is not recorded, which the DoesNotContain below checks.
                StatServiceImpl.TrackCustomEvent (null, "lost", null);
                // Flushing writes the events to databases/wxop_stat.json under the redirected
                // folder, which is then read back as a JSON array.
                StatServiceImpl.FlushDataToDB (context);

                Assert.Equal ("store", StatServiceImpl.GetCommonKeyValueForKVEvent ("buy").GetProperty ("channel"));
                var events = JsonNode.Parse (File.ReadAllText (Path.Combine (dir, "databases", "wxop_stat.json"))).AsArray ();
                // Single also asserts that the buy event was stored exactly once.
                var buy = events.Single (e => (string) e ["id"] == "buy");
                Assert.Equal ("kv", (string) buy ["type"]);
                Assert.Equal ("appkey-1", (string) buy ["appkey"]);
                Assert.Equal ("store", (string) buy ["data"] ["channel"]);
                Assert.Equal ("book", (string) buy ["data"] ["item"]);
                Assert.DoesNotContain (events, e => (string) e ["id"] == "lost");
                // A blank app key makes the start fail.
                Assert.False (StatServiceImpl.StartStatService (context, " ", "1.0", null));
            } finally {
                Environment.SetEnvironmentVariable ("ANDROID_DATA_DIR", before);
            }
        }
    }
}
