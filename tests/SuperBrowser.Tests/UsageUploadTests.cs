/*
 * Checks that browsing history from BrowserMonitorModel and security log entries reach the test
 * back end, and that uploads the server missed are sent again. The monitor collects pages between
 * OnBrowserStart and OnBrowserDispose and sends them in batches tagged with the user, store and
 * proxy IP. Uploads run in the background, so results are polled with WaitFor. Failures are
 * produced by stopping the back end, or by putting a listener that serves an HTML page on its
 * port.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>What a browser reports of its use: the pages it opened (BrowserMonitorModel) and the security access log (ConductStatisticalModel).</summary>
    [Collection ("App")]
    public class UsageUploadTests : IClassFixture<BackEnd>
    {
        readonly BackEnd backEnd;

        public UsageUploadTests (AppParts app, BackEnd backEnd) { this.backEnd = backEnd; }

        [Fact]
        public void APageOpenedInTheBrowserAndASecurityLogEntryReachTheServer ()
        {
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = "admin", ["password"] = "admin123" }).Value<int> ("ret"));
            try {
                // A random suffix makes the URL unique, so a match cannot come from an earlier
                // run's data.
                var url = "https://shop.example/item/" + Guid.NewGuid ().ToString ("N");
                var monitor = new BrowserMonitorModel ("101");
                monitor.OnBrowserStart ("127.0.0.1");
                // An empty URL is dropped: the batch checked below holds only the real URL.
                monitor.OnPageStarted ("");
                monitor.OnPageStarted (url);
                var name = "access-" + Guid.NewGuid ().ToString ("N");
                // Even when marked local, the entry is expected in the server's access logs under
                // the signed-in user.
                ConductStatisticalModel.RecordSecurityLog (new JObject { ["name"] = name, ["upload_or_local"] = "local" });

                ServerApiTests.WaitFor (() => backEnd.Data () ["access_logs"].Any (l => (string) l ["log"] ["name"] == name && (string) l ["user_id"] == "1001"));
                ServerApiTests.WaitFor (() => backEnd.Data () ["browsing_history"].Any (h => h ["url"].Values<string> ().SequenceEqual (new [] { url })
                    && (string) h ["user_id"] == "1001" && (string) h ["store_id"] == "101" && (string) h ["proxy_ip"] == "127.0.0.1"));
                monitor.OnBrowserDispose ();
            } finally {
                UserModel.Logout ("logout", null, false);
            }
        }

        [Fact]
        public void AGuestsPagesGoUnderTheMachineAndABatchTheServerMissedIsSentAgain ()
        {
            // Signed out, the monitor has no user id and tags the batch with the machine string
            // instead.
            UserModel.Logout ("logout", null, false);
            var url = "https://shop.example/guest/" + Guid.NewGuid ().ToString ("N");
            var monitor = new BrowserMonitorModel ("101");
            monitor.OnBrowserStart ("127.0.0.2");
            backEnd.Stop ();
            try {
                monitor.OnPageStarted (url);
                // Waits long enough for an upload attempt against the stopped server to fail
                // before the server is started again.
                System.Threading.Thread.Sleep (6000);
            } finally {
                backEnd.Start ();
            }
            ServerApiTests.WaitFor (() => backEnd.Data () ["browsing_history"].Any (h => h ["url"].Values<string> ().Contains (url)
                && (string) h ["user_id"] == SuperBrowserShared.Network.BaseServerAPI.MachineString));
            monitor.OnBrowserDispose ();
        }

        /// <summary>Something on the server's port that answers every request with a web page, as a captive portal does.</summary>
        static IDisposable ErrorPage (int port)
        {
            // Binds the back end's own port, so it can only start after the back end has been
            // stopped.
            var listener = new System.Net.Sockets.TcpListener (System.Net.IPAddress.Loopback, port);
            listener.Start ();
            System.Threading.Tasks.Task.Run (async () => {
                while (true) {
                    using (var client = await listener.AcceptTcpClientAsync ()) {
                        var stream = client.GetStream ();
                        // One read takes the request, up to 64 KiB, and the reply is sent without
                        // parsing it.
                        await stream.ReadAsync (new byte [64 * 1024]);
                        var page = "<html>sign in to the network</html>";
                        // The page is ASCII, so its character count is also its byte length for
                        // Content-Length.
                        await stream.WriteAsync (System.Text.Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + page.Length + "\r\nConnection: close\r\n\r\n" + page));
                    }
                }
            });
            // Disposing the returned socket stops the listener; the pending accept then fails and
            // ends the loop's task.
            return listener.Server;
        }

        [Fact]
        public void PagesAndLogsThatGotAWebPageForAnAnswerGoLaterAlsoAfterTheBrowserStopped ()
        {
            Device.SignIn ();
            // OnBrowserStart is not called yet, so the first page and log are recorded while the
            // browser counts as stopped.
            var monitor = new BrowserMonitorModel ("101");
            var first = "https://shop.example/portal/" + Guid.NewGuid ().ToString ("N");
            var next = "https://shop.example/next/" + Guid.NewGuid ().ToString ("N");
            var name = "portal-" + Guid.NewGuid ().ToString ("N");
            backEnd.Stop ();
            try {
                using (ErrorPage (backEnd.Port)) {
                    monitor.OnPageStarted (first);
                    ConductStatisticalModel.RecordSecurityLog (new JObject { ["name"] = name });
                    // The upload loop gives up after 30 s of a stopped browser.
                    System.Threading.Thread.Sleep (28000);
                }
            } finally {
                backEnd.Start ();
            }
            monitor.OnBrowserStart ("127.0.0.3");
            monitor.OnPageStarted (next);
            // The page that got the HTML answer is sent again, together with the next one, in a
            // single batch.
            ServerApiTests.WaitFor (() => backEnd.Data () ["browsing_history"].Any (h => h ["url"].Values<string> ().SequenceEqual (new [] { first, next })));
            ServerApiTests.WaitFor (() => backEnd.Data () ["access_logs"].Any (l => (string) l ["log"] ["name"] == name));
            monitor.OnBrowserDispose ();
            // Signs out so that the next test starts as a guest.
            Device.SignOut ();
        }
    }
}
