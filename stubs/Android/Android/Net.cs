// Stand-in for android.net: Uri; VpnService, whose Builder checks and keeps what it is given and
// establishes an interface with no device behind it (Protect always succeeds); the
// connectivity manager (the host's network state); local sockets (Unix domain sockets of the
// host).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Net
{
    [Register ("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri (string text) { this.text = text; }

        public static Uri Parse (string uriString) => new Uri (uriString);

        public static Uri FromParts (string scheme, string ssp, string fragment)
            => new Uri (scheme + ":" + Escape (ssp) + (fragment != null ? "#" + Escape (fragment) : ""));

        public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);

        static string Escape (string part) => System.Uri.EscapeDataString (part ?? "");

        public string Scheme {
            get {
                var colon = text.IndexOf (':');
                var slash = text.IndexOf ('/');
                return colon > 0 && (slash < 0 || colon < slash) ? text.Substring (0, colon) : null;
            }
        }

        public string SchemeSpecificPart {
            get {
                var rest = Scheme == null ? text : text.Substring (Scheme.Length + 1);
                var hash = rest.IndexOf ('#');
                return System.Uri.UnescapeDataString (hash >= 0 ? rest.Substring (0, hash) : rest);
            }
        }

        System.Uri Hierarchical => System.Uri.TryCreate (text, UriKind.Absolute, out var u) ? u : null;

        public string Host => Hierarchical?.Host;

        public string Path => Scheme == "file" ? System.Uri.UnescapeDataString (text.Substring ("file://".Length)) : Hierarchical?.AbsolutePath;

        public override string ToString () => text;
    }

    /// <summary>
    /// A VPN the app runs. Consent is the user's: this device's user has given it to the app, so
    /// Prepare answers null. The interface Establish gives has no device behind it.
    /// </summary>
    [Register ("android/net/VpnService", DoNotGenerateAcw = true)]
    public class VpnService : Service
    {
        public static Intent Prepare (Context context) => null;

        public override IBinder OnBind (Intent intent) => null;

        /// <summary>Android's default: the VPN stops when the user takes consent back.</summary>
        public virtual void OnRevoke () => StopSelf ();

        /// <summary>Keeps a socket out of the tunnel: there is no tunnel device, so every socket already is.</summary>
        public bool Protect (int socket) => true;

        public bool SetUnderlyingNetworks (Network [] networks)
        {
            UnderlyingNetworks = networks;
            return true;
        }

        public Network [] UnderlyingNetworks { get; private set; }

        /// <summary>The builder of the interface established last (what the VPN asked for).</summary>
        public Builder Established { get; private set; }

        [Register ("android/net/VpnService$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly VpnService service;

            public Builder (VpnService service) { this.service = service; }

            public int Mtu { get; private set; }
            public bool Bypass { get; private set; }
            public string Session { get; private set; }
            public List<string> Addresses { get; } = new List<string> ();
            public List<string> Routes { get; } = new List<string> ();
            public List<string> DnsServers { get; } = new List<string> ();
            public List<string> SearchDomains { get; } = new List<string> ();
            public List<string> AllowedApplications { get; } = new List<string> ();

            static string Check (string address, int prefixLength)
            {
                if (!IPAddress.TryParse (address, out var ip))
                    throw new Java.Lang.IllegalArgumentException ("Bad address");
                if (prefixLength < 0 || prefixLength > (ip.AddressFamily == AddressFamily.InterNetwork ? 32 : 128))
                    throw new Java.Lang.IllegalArgumentException ("Bad prefixLength");
                return address + "/" + prefixLength;
            }

            public Builder AllowBypass ()
            {
                Bypass = true;
                return this;
            }

            public Builder SetMtu (int mtu)
            {
                if (mtu <= 0)
                    throw new Java.Lang.IllegalArgumentException ("Bad mtu");
                Mtu = mtu;
                return this;
            }

            public Builder SetSession (string session)
            {
                Session = session;
                return this;
            }

            public Builder AddAddress (string address, int prefixLength)
            {
                Addresses.Add (Check (address, prefixLength));
                return this;
            }

            public Builder AddRoute (string address, int prefixLength)
            {
                Routes.Add (Check (address, prefixLength));
                return this;
            }

            public Builder AddDnsServer (string address)
            {
                if (!IPAddress.TryParse (address, out _))
                    throw new Java.Lang.IllegalArgumentException ("Bad address");
                DnsServers.Add (address);
                return this;
            }

            public Builder AddSearchDomain (string domain)
            {
                SearchDomains.Add (domain);
                return this;
            }

            /// <summary>Only an installed app can be let into the VPN.</summary>
            public Builder AddAllowedApplication (string packageName)
            {
                if (!Android.Content.PM.PackageManager.IsInstalled (packageName))
                    throw new Android.Content.PM.PackageManager.NameNotFoundException (packageName);
                AllowedApplications.Add (packageName);
                return this;
            }

            public ParcelFileDescriptor Establish ()
            {
                service.Established = this;
                return new ParcelFileDescriptor (new Java.IO.FileDescriptor ());
            }
        }
    }

    public enum NetCapability
    {
        Internet = 12,
        NotRestricted = 13,
    }

    [Register ("android/net/Network", DoNotGenerateAcw = true)]
    public class Network : Java.Lang.Object
    {
    }

    [Register ("android/net/NetworkCapabilities", DoNotGenerateAcw = true)]
    public class NetworkCapabilities : Java.Lang.Object
    {
    }

    [Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsAvailable { get; internal set; }
        public bool IsConnected { get; internal set; }
    }

    [Register ("android/net/NetworkRequest", DoNotGenerateAcw = true)]
    public class NetworkRequest : Java.Lang.Object
    {
        internal readonly List<NetCapability> capabilities = new List<NetCapability> ();

        [Register ("android/net/NetworkRequest$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly NetworkRequest request = new NetworkRequest ();

            public Builder AddCapability (NetCapability capability)
            {
                request.capabilities.Add (capability);
                return this;
            }

            public NetworkRequest Build () => request;
        }
    }

    /// <summary>The device's network is the host's, unless the device's user turns it off (SetNetworkAvailable).</summary>
    [Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        static bool? available;

        static bool Available => available ?? NetworkInterface.GetIsNetworkAvailable ();

        /// <summary>The user turns the device's network off or on (null: the host's again); the system broadcasts the change.</summary>
        public static void SetNetworkAvailable (bool? isAvailable)
        {
            available = isAvailable;
            Application.Context.SendBroadcast (new Intent (ConnectivityAction));
        }

        public NetworkInfo ActiveNetworkInfo
            => Available ? new NetworkInfo { IsAvailable = true, IsConnected = true } : null;

        /// <summary>The device's network meets every request: the callback hears of it at once.</summary>
        public void RequestNetwork (NetworkRequest request, NetworkCallback networkCallback)
        {
            if (Available)
                Looper.MainLooper.Enqueue (() => networkCallback.OnAvailable (new Network ()), 0, null);
        }

        /// <summary>RequestNetwork answers at once and keeps no registration, so there is nothing to drop.</summary>
        public void UnregisterNetworkCallback (NetworkCallback networkCallback)
        {
        }

        [Register ("android/net/ConnectivityManager$NetworkCallback", DoNotGenerateAcw = true)]
        public class NetworkCallback : Java.Lang.Object
        {
            public virtual void OnAvailable (Network network) { }
            public virtual void OnCapabilitiesChanged (Network network, NetworkCapabilities networkCapabilities) { }
            public virtual void OnLost (Network network) { }
        }
    }

    [Register ("android/net/LocalSocketAddress", DoNotGenerateAcw = true)]
    public class LocalSocketAddress : Java.Lang.Object
    {
        public LocalSocketAddress (string name, Namespace @namespace)
        {
            Name = name;
            Kind = @namespace;
        }

        public string Name { get; }

        public Namespace Kind { get; }

        public enum Namespace
        {
            Abstract = 0,
            Reserved = 1,
            Filesystem = 2,
        }
    }

    /// <summary>A Unix domain socket of the host (a filesystem name is a socket file's path).</summary>
    [Register ("android/net/LocalSocket", DoNotGenerateAcw = true)]
    public class LocalSocket : Java.Lang.Object
    {
        readonly Socket socket = new Socket (AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
        Stream output;

        public void Connect (LocalSocketAddress endpoint)
        {
            try {
                var name = endpoint.Kind == LocalSocketAddress.Namespace.Filesystem ? endpoint.Name : "\0" + endpoint.Name;
                socket.Connect (new UnixDomainSocketEndPoint (name));
            } catch (SocketException e) {
                throw new Java.IO.IOException (e.Message);
            }
        }

        /// <summary>The descriptors sent with the next write (the stand-in's descriptors have no device: nothing is passed).</summary>
        public void SetFileDescriptorsForSend (Java.IO.FileDescriptor [] fds) { }

        public Stream OutputStream => output ??= new NetworkStream (socket, false);

        public void Close () => socket.Close ();
    }
}
