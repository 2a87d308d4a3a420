// Stand-in for the libv2ray core (Libv2ray.Libv2ray, V2RayPoint, GO.Seq). It drives the app's
// IV2RayVPNServiceSupportsSet as the core does: RunLoop checks the configuration, calls Prepare,
// asks Setup for the tunnel (unless ProxyOnly) and opens the configuration's inbounds;
// StopLoop closes them and calls Shutdown; OnEmitStatus hears of both. There is no protocol
// engine: a connection to an inbound is relayed as it is to the first outbound server, over a
// socket the core first hands to Protect, as it does for each connection it makes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;

namespace GO
{
    public static class Seq
    {
        public static global::Android.Content.Context Context { get; private set; }

        public static void SetContext (global::Android.Content.Context context) => Context = context;
    }
}

namespace Libv2ray
{
    public static class Libv2ray
    {
        public static V2RayPoint NewV2RayPoint (IV2RayVPNServiceSupportsSet supportSet) => new V2RayPoint (supportSet);
    }

    public sealed class V2RayPoint
    {
        /// <summary>The tunnel the core asks for: its MTU, its own address on a /30 and the default route.</summary>
        const string TunMtu = "1500";
        const string TunAddress = "26.26.26.1";
        const string TunDns = "26.26.26.2";

        readonly IV2RayVPNServiceSupportsSet supportSet;
        readonly object sync = new object ();
        readonly List<TcpListener> inbounds = new List<TcpListener> ();
        (string host, int port)? outbound;

        internal V2RayPoint (IV2RayVPNServiceSupportsSet supportSet) { this.supportSet = supportSet; }

        public string PackageName { get; set; }
        public string PackageCodePath { get; set; }
        public string ConfigureFileContent { get; set; }
        public string DomainName { get; set; }
        public bool EnableLocalDNS { get; set; }
        public bool ForwardIpv6 { get; set; }
        public bool ProxyOnly { get; set; }

        public bool IsRunning { get; private set; }

        public void RunLoop ()
        {
            lock (sync) {
                if (IsRunning)
                    return;
                JsonElement config;
                try {
                    // A configuration with comments fails to parse here, although the v2ray core's
                    // JSON loader accepts comments in its configuration.
                    config = JsonDocument.Parse (ConfigureFileContent ?? "").RootElement;
                } catch (JsonException e) {
                    throw new Java.Lang.Exception ("infra/conf: invalid config: " + e.Message);
                }
                outbound = FirstServer (config);
                if (supportSet.Prepare () != 0)
                    throw new Java.Lang.Exception ("prepare failed");
                if (!ProxyOnly) {
                    var dns = Servers (config).DefaultIfEmpty (TunDns);
                    var param = "m," + TunMtu + " a," + TunAddress + ",30 r,0.0.0.0,0" + (ForwardIpv6 ? " r,::,0" : "") + string.Concat (dns.Select (d => " d," + d));
                    if (supportSet.Setup (param) != 0)
                        throw new Java.Lang.Exception ("setup failed");
                }
                try {
                    foreach (var inbound in Inbounds (config)) {
                        var listener = new TcpListener (inbound.address, inbound.port);
                        listener.Start ();
                        inbounds.Add (listener);
                        Accept (listener);
                    }
                } catch (SocketException e) {
                    Close ();
                    throw new Java.Lang.Exception ("failed to listen: " + e.Message);
                }
                IsRunning = true;
            }
            supportSet.OnEmitStatus (0, "Running");
        }

        public void StopLoop ()
        {
            lock (sync) {
                if (!IsRunning)
                    return;
                IsRunning = false;
                Close ();
            }
            supportSet.Shutdown ();
            supportSet.OnEmitStatus (0, "Closed");
        }

        void Close ()
        {
            foreach (var listener in inbounds)
                listener.Stop ();
            inbounds.Clear ();
        }

        void Accept (TcpListener listener)
        {
            Task.Run (async () => {
                while (true) {
                    TcpClient client;
                    try {
                        client = await listener.AcceptTcpClientAsync ();
                    } catch (Exception e) when (e is SocketException || e is ObjectDisposedException) {
                        return;
                    }
                    _ = Relay (client);
                }
            });
        }

        async Task Relay (TcpClient client)
        {
            using (client) {
                if (outbound == null)
                    return;
                using (var server = new Socket (SocketType.Stream, ProtocolType.Tcp)) {
                    if (supportSet.Protect ((long) server.Handle) != 0)
                        return;
                    try {
                        await server.ConnectAsync (outbound.Value.host, outbound.Value.port);
                    } catch (SocketException) {
                        return;
                    }
                    using (var serverStream = new NetworkStream (server)) {
                        var up = client.GetStream ().CopyToAsync (serverStream);
                        var down = serverStream.CopyToAsync (client.GetStream ());
                        try {
                            await Task.WhenAny (up, down);
                        } catch (Exception e) when (e is System.IO.IOException || e is SocketException) {
                        }
                    }
                }
            }
        }

        static IEnumerable<JsonElement> Array (JsonElement e, string name)
            => e.ValueKind == JsonValueKind.Object && e.TryGetProperty (name, out var a) && a.ValueKind == JsonValueKind.Array ? a.EnumerateArray () : Enumerable.Empty<JsonElement> ();

        static string Text (JsonElement e, string name)
            => e.ValueKind == JsonValueKind.Object && e.TryGetProperty (name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString () : null;

        static IEnumerable<(IPAddress address, int port)> Inbounds (JsonElement config)
            => Array (config, "inbounds").Where (i => i.TryGetProperty ("port", out var p) && p.ValueKind == JsonValueKind.Number)
                .Select (i => (IPAddress.Parse (Text (i, "listen") ?? "127.0.0.1"), i.GetProperty ("port").GetInt32 ()));

        static (string, int)? FirstServer (JsonElement config)
        {
            foreach (var o in Array (config, "outbounds")) {
                if (!o.TryGetProperty ("settings", out var settings))
                    continue;
                foreach (var list in new [] { "servers", "vnext" })
                    foreach (var s in Array (settings, list))
                        if (Text (s, "address") is string address && s.TryGetProperty ("port", out var port) && port.ValueKind == JsonValueKind.Number)
                            return (address, port.GetInt32 ());
            }
            return null;
        }

        static IEnumerable<string> Servers (JsonElement config)
            => config.ValueKind == JsonValueKind.Object && config.TryGetProperty ("dns", out var dns)
                ? Array (dns, "servers").Where (s => s.ValueKind == JsonValueKind.String && IPAddress.TryParse (s.GetString (), out _)).Select (s => s.GetString ())
                : Enumerable.Empty<string> ();
    }
}
