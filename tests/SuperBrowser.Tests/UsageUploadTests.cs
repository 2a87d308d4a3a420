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
                var url = "https://shop.example/item/" + Guid.NewGuid ().ToString ("N");
                var monitor = new BrowserMonitorModel ("101");
                monitor.OnBrowserStart ("127.0.0.1");
                monitor.OnPageStarted ("");
                monitor.OnPageStarted (url);
                var name = "access-" + Guid.NewGuid ().ToString ("N");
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
            UserModel.Logout ("logout", null, false);
            var url = "https://shop.example/guest/" + Guid.NewGuid ().ToString ("N");
            var monitor = new BrowserMonitorModel ("101");
            monitor.OnBrowserStart ("127.0.0.2");
            backEnd.Stop ();
            try {
                monitor.OnPageStarted (url);
                System.Threading.Thread.Sleep (6000);
            } finally {
                backEnd.Start ();
            }
            ServerApiTests.WaitFor (() => backEnd.Data () ["browsing_history"].Any (h => h ["url"].Values<string> ().Contains (url)
                && (string) h ["user_id"] == SuperBrowserShared.Network.BaseServerAPI.MachineString));
            monitor.OnBrowserDispose ();
        }
    }
}
