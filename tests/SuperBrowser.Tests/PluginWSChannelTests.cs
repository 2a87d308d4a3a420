/*
 * Tests PluginWSChannel from a page's side. Page connects a ClientWebSocket to the channel's
 * loopback port, encrypts each request under the channel's key with the numbers (0,4), and
 * decrypts replies with (1,3). A request carries module, action, requestId, browserId, tag and
 * args; Ask waits for the reply with its own requestId and queues every other message for Receive.
 * A browser has to send WsAuthoModule ClientConnected before other messages are served. A message
 * for a browser with no connected page is held until one connects.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Modules;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The plugin channel as a plugin page talks to it: a websocket client on 127.0.0.1 sending AES frames.</summary>
    [Collection ("App")]
    public class PluginWSChannelTests
    {
        /// <summary>
        /// Runs before each test: it initializes the modules and starts the channel. The test that
        /// disposes NativeModuleManager initializes it again in finally.
        /// </summary>
        public PluginWSChannelTests (AppParts app)
        {
            NativeModuleManager.Init ();
            PluginWSChannel.Start ();
        }

        /// <summary>A plugin page: writes with (0,4) and reads with (1,3), under the key of the port.</summary>
        internal sealed class Page : IDisposable
        {
            readonly ClientWebSocket socket = new ClientWebSocket ();
            /// <summary>
            /// Holds messages that arrived while Ask was waiting for its own reply, in the order
            /// they came.
            /// </summary>
            readonly System.Collections.Generic.Queue<JObject> others = new System.Collections.Generic.Queue<JObject> ();
            /// <summary>
            /// Counts up for each page, so request ids are unique only within one socket.
            /// </summary>
            int requestId;

            public static async Task<Page> Open ()
            {
                var page = new Page ();
                await page.socket.ConnectAsync (new Uri ("ws://127.0.0.1:" + PluginWSChannel.GetPort () + "/"), CancellationToken.None);
                return page;
            }

            public Task Send (string text) =>
                socket.SendAsync (new ArraySegment<byte> (Encoding.UTF8.GetBytes (text)), WebSocketMessageType.Text, true, CancellationToken.None);

            public async Task<JObject> Ask (string browserId, string module, string action, JArray args = null)
            {
                // The pre-increment makes the first request id "1".
                var id = (++requestId).ToString ();
                var msg = new JObject { ["module"] = module, ["action"] = action, ["requestId"] = id, ["browserId"] = browserId, ["tag"] = "test", ["args"] = args };
                await Send (SecurityHelper.AESEncryptString (msg.ToString (), PluginWSChannel.GetWSKey (), 0, 4));
                // Reads frames until one carries this request's id. Pushed messages arriving in
                // between are queued for Receive instead of being dropped.
                while (true) {
                    var reply = JObject.Parse (SecurityHelper.AESDecryptString (await ReceiveText (), PluginWSChannel.GetWSKey (), 1, 3));
                    if (reply.Value<string> ("requestId") == id)
                        return reply;
                    others.Enqueue (reply);
                }
            }

            /// <summary>The next message that was not a reply to Ask.</summary>
            public async Task<JObject> Receive ()
            {
                // Queued messages are returned before the socket is read, so arrival order is
                // kept.
                if (others.Count > 0)
                    return others.Dequeue ();
                var text = await ReceiveText ();
                return JObject.Parse (SecurityHelper.AESDecryptString (text, PluginWSChannel.GetWSKey (), 1, 3));
            }

            public async Task<string> ReceiveText ()
            {
                // Each message is read with one ReceiveAsync into a 64 KB buffer, so it is
                // expected to arrive whole in a single read.
                var buffer = new byte [64 * 1024];
                // The 10-second token makes a missing reply fail the test instead of hanging it.
                using (var timeout = new CancellationTokenSource (TimeSpan.FromSeconds (10))) {
                    var result = await socket.ReceiveAsync (new ArraySegment<byte> (buffer), timeout.Token);
                    // A close frame returns null, which the wrong-key test checks for.
                    return result.MessageType == WebSocketMessageType.Close ? null : Encoding.UTF8.GetString (buffer, 0, result.Count);
                }
            }

            public void Dispose () => socket.Dispose ();
        }

        [Fact]
        public async Task APageThatSaysClientConnectedGetsItsHeartbeatAnswered ()
        {
            Assert.True (PluginWSChannel.GetPort () > 0);
            using (var page = await Page.Open ()) {
                // ClientConnected answers ret 0. After that, Heartbeat is answered with ret 0 and
                // echoes its own action name.
                Assert.Equal (0, (await page.Ask ("B-heartbeat", "WsAuthoModule", "ClientConnected")).Value<int> ("ret"));
                var heartbeat = await page.Ask ("B-heartbeat", "WsAuthoModule", "Heartbeat");
                Assert.Equal (0, heartbeat.Value<int> ("ret"));
                Assert.Equal ("Heartbeat", heartbeat.Value<string> ("action"));
            }
        }

        [Fact]
        public async Task MessagesBeforeClientConnectedGetRetMinusOne ()
        {
            using (var page = await Page.Open ()) {
                // Without ClientConnected first, both a WsAuthoModule action and another module's
                // action get ret -1.
                Assert.Equal (-1, (await page.Ask ("B-early", "WsAuthoModule", "Heartbeat")).Value<int> ("ret"));
                Assert.Equal (-1, (await page.Ask ("B-early", "SystemInfoModule", "GetLanguage")).Value<int> ("ret"));
            }
        }

        [Fact]
        public async Task AnUnknownModuleOrActionGetsTheNoModuleOrMethodReply ()
        {
            using (var page = await Page.Open ()) {
                await page.Ask ("B-unknown", "WsAuthoModule", "ClientConnected");
                // An unknown module and an unknown action of a known module give the same reply:
                // ret -1, returnObj code "-1" as a string, and a non-empty message.
                foreach (var (module, action) in new [] { ("NoSuchModule", "Anything"), ("LogModule", "NotifyPrintWarn") }) {
                    var reply = await page.Ask ("B-unknown", module, action);
                    Assert.Equal (-1, reply.Value<int> ("ret"));
                    Assert.Equal ("-1", reply ["returnObj"].Value<string> ("code"));
                    Assert.False (string.IsNullOrEmpty (reply ["returnObj"].Value<string> ("message")));
                }
                // So it is while no module takes messages yet (before NativeModuleManager's Init).
                NativeModuleManager.Dispose ();
                // Init is restored in finally, so later tests find the modules registered again.
                try {
                    Assert.Equal ("-1", (await page.Ask ("B-unknown", "LogModule", "Anything")) ["returnObj"].Value<string> ("code"));
                } finally {
                    NativeModuleManager.Init ();
                }
            }
        }

        [Fact]
        public async Task AMessageForABrowserThatIsNotConnectedYetIsDeliveredWhenItConnects ()
        {
            // SendMessage returns false when no page of that browser is connected, and the message
            // is kept for later.
            Assert.False (PluginWSChannel.SendMessage ("B-later", new JObject { ["module"] = "Tests", ["hello"] = "later" }));
            using (var page = await Page.Open ()) {
                await page.Ask ("B-later", "WsAuthoModule", "ClientConnected");
                // The held message may arrive before the ClientConnected reply. In that case Ask
                // queues it, and Receive returns it from the queue.
                var delivered = await page.Receive ();
                Assert.Equal ("later", delivered.Value<string> ("hello"));
            }
            // Once the browser's pages have all gone, a message waits for the next one too.
            ServerApiTests.WaitFor (() => !PluginWSChannel.HasTagPre ("B-later", "test"));
            Assert.False (PluginWSChannel.SendMessage ("B-later", new JObject { ["module"] = "Tests", ["hello"] = "again" }));
            using (var page = await Page.Open ()) {
                await page.Ask ("B-later", "WsAuthoModule", "ClientConnected");
                Assert.Equal ("again", (await page.Receive ()).Value<string> ("hello"));
            }
        }

        [Fact]
        public async Task AFrameNotEncryptedWithThePortKeyClosesTheSocket ()
        {
            using (var page = await Page.Open ()) {
                // A frame encrypted under a different key makes the channel close the socket,
                // which ReceiveText reports as null.
                await page.Send (SecurityHelper.AESEncryptString ("{\"module\":\"WsAuthoModule\"}", "another key", 0, 4));
                Assert.Null (await page.ReceiveText ());
            }
        }
    }
}
