// Stand-in for the Fleck websocket server library: one accepted websocket connection, its
// events (raised on the connection's own receive loop, one message at a time) and its sends.
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Fleck
{
    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }

        Action OnClose { get; set; }

        Action<string> OnMessage { get; set; }

        bool IsAvailable { get; }

        Task Send(string message);

        void Close();
    }

    class WebSocketConnection : IWebSocketConnection
    {
        readonly TcpClient client;
        readonly WebSocket socket;
        readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);
        int closed;

        public WebSocketConnection(TcpClient client, WebSocket socket)
        {
            this.client = client;
            this.socket = socket;
        }

        public Action OnOpen { get; set; } = () => { };

        public Action OnClose { get; set; } = () => { };

        public Action<string> OnMessage { get; set; } = message => { };

        public bool IsAvailable => closed == 0 && socket.State == WebSocketState.Open;

        /// <summary>Sends one text frame; sends are queued, so calls from several threads do not overlap.</summary>
        public async Task Send(string message)
        {
            if (!IsAvailable)
                return;
            var bytes = Encoding.UTF8.GetBytes(message ?? "");
            await sendLock.WaitAsync();
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            catch (Exception e)
            {
                // Fleck reports a failed send through OnError. This stub has no OnError, so it
                // only logs and closes.
                Console.Error.WriteLine("Fleck: send failed: " + e.Message);
                Closed();
            }
            finally
            {
                sendLock.Release();
            }
        }

        public void Close()
        {
            if (socket.State == WebSocketState.Open)
            {
                try
                {
                    socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(1000);
                }
                catch (Exception)
                {
                }
            }
            Closed();
        }

        /// <summary>Raises OnOpen, then OnMessage for each text message until the peer or Close ends it.</summary>
        internal async Task Run()
        {
            Raise(() => OnOpen());
            var buffer = new byte[8192];
            var message = new MemoryStream();
            try
            {
                while (closed == 0)
                {
                    var result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        if (socket.State == WebSocketState.CloseReceived)
                            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (!result.EndOfMessage)
                        continue;
                    // Binary messages are dropped here. Fleck passes them to OnBinary, which this
                    // stub's interface lacks.
                    if (result.MessageType == WebSocketMessageType.Text)
                    {
                        var text = Encoding.UTF8.GetString(message.GetBuffer(), 0, (int)message.Length);
                        Raise(() => OnMessage(text));
                    }
                    message.SetLength(0);
                }
            }
            catch (Exception)
            {
                // The peer went away without a close frame.
            }
            Closed();
        }

        void Closed()
        {
            if (Interlocked.Exchange(ref closed, 1) != 0)
                return;
            client.Close();
            Raise(() => OnClose());
        }

        static void Raise(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Fleck: handler failed: " + e);
            }
        }
    }
}
