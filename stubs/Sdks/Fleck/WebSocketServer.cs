// Stand-in for the Fleck websocket server library (not served by the package registry): a real
// websocket server. It accepts TCP connections, answers the HTTP upgrade handshake (RFC 6455) and
// leaves the framing to System.Net.WebSockets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Fleck
{
    public class WebSocketServer : IDisposable
    {
        const string HandshakeGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        readonly IPAddress address;
        readonly bool supportDualStack;
        readonly List<WebSocketConnection> connections = new List<WebSocketConnection>();
        TcpListener listener;
        Action<IWebSocketConnection> config;
        volatile bool disposed;

        /// <summary>location is ws://host:port; the host must be an IP address.</summary>
        public WebSocketServer(string location, bool supportDualStack = true)
        {
            var uri = new Uri(location);
            if (uri.Scheme != "ws")
                throw new FormatException("Only ws:// locations are served: " + location);
            Location = location;
            Port = uri.Port;
            address = IPAddress.Parse(uri.Host);
            this.supportDualStack = supportDualStack;
        }

        public string Location { get; }

        public int Port { get; private set; }

        /// <summary>When accepting fails, listen again instead of stopping.</summary>
        public bool RestartAfterListenError { get; set; }

        /// <summary>Binds the port (throws if it is taken) and calls config for every new connection.</summary>
        public void Start(Action<IWebSocketConnection> config)
        {
            this.config = config;
            Listen();
            Task.Run(AcceptLoop);
        }

        void Listen()
        {
            var bindAddress = address;
            if (supportDualStack && address.Equals(IPAddress.Any))
                bindAddress = IPAddress.IPv6Any;
            listener = new TcpListener(bindAddress, Port);
            if (bindAddress.Equals(IPAddress.IPv6Any))
                listener.Server.DualMode = true;
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        async Task AcceptLoop()
        {
            while (!disposed)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception e)
                {
                    if (disposed)
                        return;
                    Console.Error.WriteLine("Fleck: listener error: " + e.Message);
                    if (!RestartAfterListenError)
                        return;
                    try
                    {
                        listener.Stop();
                        Listen();
                    }
                    catch (Exception restartError)
                    {
                        Console.Error.WriteLine("Fleck: could not listen again: " + restartError.Message);
                        return;
                    }
                    continue;
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        async Task Serve(TcpClient client)
        {
            var stream = client.GetStream();
            try
            {
                var headers = await ReadRequestHead(stream);
                // Only RFC 6455 handshakes that carry Sec-WebSocket-Key are answered here. Fleck
                // also accepts the older draft-76 handshake, which this stub refuses with 400.
                if (headers == null || !headers.TryGetValue("sec-websocket-key", out var key))
                {
                    var refusal = Encoding.ASCII.GetBytes("HTTP/1.1 400 Bad Request\r\nConnection: close\r\nContent-Length: 0\r\n\r\n");
                    await stream.WriteAsync(refusal, 0, refusal.Length);
                    client.Close();
                    return;
                }
                var accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + HandshakeGuid)));
                var answer = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                                                     "Sec-WebSocket-Accept: " + accept + "\r\n\r\n");
                await stream.WriteAsync(answer, 0, answer.Length);
            }
            catch (Exception)
            {
                client.Close();
                return;
            }

            var socket = WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true, KeepAliveInterval = TimeSpan.FromSeconds(30) });
            var connection = new WebSocketConnection(client, socket);
            lock (connections)
                connections.Add(connection);
            try
            {
                config?.Invoke(connection);
                await connection.Run();
            }
            finally
            {
                lock (connections)
                    connections.Remove(connection);
            }
        }

        /// <summary>Reads the HTTP request line and headers; null unless it is a GET upgrade to websocket.</summary>
        static async Task<Dictionary<string, string>> ReadRequestHead(NetworkStream stream)
        {
            var head = new MemoryStream();
            var one = new byte[1];
            while (true)
            {
                if (await stream.ReadAsync(one, 0, 1) == 0)
                    return null;
                head.WriteByte(one[0]);
                var length = head.Length;
                if (length > 16 * 1024)
                    return null;
                var buffer = head.GetBuffer();
                if (length >= 4 && buffer[length - 4] == '\r' && buffer[length - 3] == '\n' && buffer[length - 2] == '\r' && buffer[length - 1] == '\n')
                    break;
            }
            var lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            if (!lines[0].StartsWith("GET ", StringComparison.Ordinal))
                return null;
            var headers = new Dictionary<string, string>();
            for (int i = 1; i < lines.Length; i++)
            {
                var colon = lines[i].IndexOf(':');
                if (colon > 0)
                    headers[lines[i].Substring(0, colon).Trim().ToLowerInvariant()] = lines[i].Substring(colon + 1).Trim();
            }
            if (!headers.TryGetValue("upgrade", out var upgrade) || !upgrade.Equals("websocket", StringComparison.OrdinalIgnoreCase))
                return null;
            return headers;
        }

        /// <summary>Stops listening and closes every open connection.</summary>
        public void Dispose()
        {
            disposed = true;
            listener?.Stop();
            List<WebSocketConnection> open;
            lock (connections)
                open = new List<WebSocketConnection>(connections);
            foreach (var connection in open)
                connection.Close();
        }
    }
}
