/*
 * Checks that events recorded through NativeIMP.AnalysisHelper land in
 * SensorsAnalysisModel.sa.Tracked with the signed-in user and the app's super properties and are
 * also posted to an HTTP listener the test names through SUPERBROWSER_ANALYTICS. It also checks
 * that sending the main activity to the back and reopening it records close and start events, and
 * that RecordError reaches BuglyAgentHelper.Posted. Each test starts from a started, cleared
 * Device, and Dispose undoes the variable, the data and the sign-in so that no test sees another's
 * state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Android.App;
using Com.Chteam.Agent;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowser.Helpers;
using SuperBrowserShared.Native;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>
    /// The app's analytics (StatisticsAnalysisModel on SensorsData) and crash reports (Bugly), as
    /// AndroidApp.Init sets them up; the analytics endpoint is the setting's, here a listener of
    /// the test.
    /// </summary>
    [Collection ("App")]
    public class AnalyticsTests : IClassFixture<BackEnd>, IDisposable
    {
        public AnalyticsTests (AppParts app, BackEnd backEnd)
        {
            Device.Start ();
            Device.Clear ();
        }

        public void Dispose ()
        {
            Environment.SetEnvironmentVariable ("SUPERBROWSER_ANALYTICS", null);
            Device.Clear ();
            Device.SignOut ();
        }

        /// <summary>
        /// Polls until a row for the event shows up, then returns the latest such row as JSON.
        /// </summary>
        static JObject Tracked (string evt)
        {
            JObject row = null;
            ServerApiTests.WaitFor (() => (row = SensorsAnalysisModel.sa.Tracked.Where (r => (string) r ["event"] == evt).Select (r => JObject.FromObject (r)).LastOrDefault ()) != null);
            return row;
        }

        [Fact]
        public void AnEventCarriesTheUserAndTheSuperPropertiesAndGoesToTheAnalyticsEndpoint ()
        {
            // Binding to port 0 makes the system choose a free loopback port. The listener is
            // stopped straight away so that the HttpListener can take the port.
            var listener = new TcpListener (IPAddress.Loopback, 0);
            listener.Start ();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop ();
            var received = new System.Collections.Concurrent.ConcurrentQueue<JArray> ();
            using (var endpoint = new HttpListener ()) {
                endpoint.Prefixes.Add ("http://127.0.0.1:" + port + "/sa/");
                endpoint.Start ();
                // Queues each posted body as a JSON array. When the HttpListener is disposed at
                // the end of the using block, the pending GetContextAsync fails and the loop ends.
                _ = Task.Run (async () => {
                    while (true) {
                        var context = await endpoint.GetContextAsync ();
                        received.Enqueue (JArray.Parse (new StreamReader (context.Request.InputStream).ReadToEnd ()));
                        context.Response.Close ();
                    }
                });
                // Set before SignIn and before any event is recorded; Dispose clears it again.
                Environment.SetEnvironmentVariable ("SUPERBROWSER_ANALYTICS", "http://127.0.0.1:" + port + "/sa/");
                Device.SignIn ();

                NativeIMP.AnalysisHelper.RecordCountEvent ("test_event", new JObject { ["k"] = "v" });
                var row = Tracked ("test_event");
                // 1001 is the first user_id the back end gives out, since accounts are numbered
                // from 1001.
                Assert.Equal ("1001", (string) row ["distinct_id"]);
                Assert.Equal ("v", (string) row ["properties"] ["k"]);
                Assert.True ((bool) row ["properties"] ["$is_login_id"]);
                Assert.Equal ("superbrowser_pro_mobile", (string) row ["properties"] ["syleza_product_name"]);
                Assert.Equal ("Android", (string) row ["properties"] ["syleza_platform"]);

                NativeIMP.AnalysisHelper.OnEnterApp ();
                // The event recorded above is expected to reach the listener after OnEnterApp.
                ServerApiTests.WaitFor (() => received.Any (body => body.Any (r => (string) r ["event"] == "test_event")));
            }
        }

        [Fact]
        public void TheAppGoingToTheBackAndFrontIsCountedAndAnErrorGoesToTheCrashAgent ()
        {
            Device.SignIn ();
            MainActivity.OpenActivity (AndroidApp.This);
            var main = Device.WaitFor<MainActivity> ();
            // Counting the close events first lets the wait below spot a new one rather than an
            // earlier one.
            var before = SensorsAnalysisModel.sa.Tracked.Count (r => (string) r ["event"] == "superbrowser_mobile_close");
            ActivityThread.RunOnMainSync (() => main.MoveTaskToBack (true));
            ServerApiTests.WaitFor (() => SensorsAnalysisModel.sa.Tracked.Count (r => (string) r ["event"] == "superbrowser_mobile_close") > before);
            MainActivity.OpenActivity (AndroidApp.This);
            Assert.True ((bool) Tracked ("superbrowser_mobile_start") ["properties"] ["is_login"]);

            NativeIMP.AnalysisHelper.RecordError ("boom", null, false, null);
            Assert.Contains (BuglyAgentHelper.Posted, t => t.Message.Contains ("boom"));
        }
    }
}
