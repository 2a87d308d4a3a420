// Stand-in for the Java class anet.channel.entity.ConnType: a connection type named by its
// protocol ("http", "https", "spdy", "http2", "h2s", "quic", "quicplain"), its 0-RTT/1-RTT mode
// and its public key ("acs", "cdn", "open", "auto"), with the type flags and levels derived from
// that name.
using System;
using System.Linq;
using Java.Interop;
using JavaSdk;

namespace anet.channel.entity
{
    [JavaClass ("anet/channel/entity/ConnType")]
    sealed class ConnType : JavaInstance
    {
        // Type flags: the protocol, then SSL and the RTT mode.
        const int HTTP_FLAG = 1, SPDY_FLAG = 2, HTTP2_FLAG = 4, H2S_FLAG = 8, QUIC_FLAG = 16, SSL_FLAG = 256, RTT0_FLAG = 512, RTT1_FLAG = 1024;

        [JavaField ("HTTP")] public static ConnType HTTP = Of ("http", null, null);
        [JavaField ("HTTPS")] public static ConnType HTTPS = Of ("https", null, null);

        string protocol, rtt, publicKey;

        static ConnType Of (string protocol, string rtt, string publicKey)
            => (ConnType) JavaRuntime.Add (new ConnType { protocol = protocol, rtt = rtt, publicKey = publicKey });

        /// <summary>The type of a strategy's protocol (its "protocol", "rtt" and "publicKey" fields).</summary>
        [JavaMethod ("valueOf", "(Lanet/channel/strategy/ConnProtocol;)Lanet/channel/entity/ConnType;")]
        public static ConnType ValueOf (JavaInstance cp)
        {
            var protocol = (cp?.ReadField ("protocol") as string)?.ToLowerInvariant ();
            if (string.IsNullOrEmpty (protocol))
                return null;
            if (protocol == "http")
                return HTTP;
            if (protocol == "https")
                return HTTPS;
            return Of (protocol, cp.ReadField ("rtt") as string, cp.ReadField ("publicKey") as string);
        }

        [JavaMethod ("compare", "(Lanet/channel/entity/ConnType;Lanet/channel/entity/ConnType;)I")]
        public static int Compare (ConnType a, ConnType b)
            => Jvm.NotNull (a, "ConnType").GetTypeLevel ().Ordinal - Jvm.NotNull (b, "ConnType").GetTypeLevel ().Ordinal;

        [JavaMethod ("getType", "()I")]
        public int GetTypeFlags ()
        {
            int flags = protocol switch {
                "http" or "https" => HTTP_FLAG,
                "spdy" => SPDY_FLAG,
                "http2" => HTTP2_FLAG,
                "h2s" => H2S_FLAG,
                "quic" or "quicplain" => QUIC_FLAG,
                _ => 0,
            };
            if (IsSSL ())
                flags |= SSL_FLAG;
            if (rtt == "0rtt")
                flags |= RTT0_FLAG;
            else if (rtt == "1rtt")
                flags |= RTT1_FLAG;
            return flags;
        }

        /// <summary>The flags a TNET (non-HTTP) connection is opened with; 0 for plain HTTP(S).</summary>
        [JavaMethod ("getTnetConType", "()I")]
        public int GetTnetConType () => IsHttpType () ? 0 : GetTypeFlags ();

        /// <summary>The index of the public key: open 0, acs 1, cdn 2; "auto" picks acs for an accs
        /// connection and cdn otherwise; -1 when the type has no key.</summary>
        [JavaMethod ("getTnetPublicKey", "(Z)I")]
        public int GetTnetPublicKey (bool isAccs) => publicKey switch {
            "open" => 0,
            "acs" => 1,
            "cdn" => 2,
            "auto" => isAccs ? 1 : 2,
            _ => -1,
        };

        [JavaMethod ("getTypeLevel", "()Lanet/channel/entity/ConnType$TypeLevel;")]
        public TypeLevel GetTypeLevel () => IsHttpType () ? TypeLevel.HTTP : TypeLevel.SPDY;

        [JavaMethod ("isHttpType", "()Z")]
        public bool IsHttpType () => protocol == "http" || protocol == "https";

        [JavaMethod ("isSSL", "()Z")]
        public bool IsSSL () => protocol == "https" || protocol == "h2s" || !IsHttpType () && !string.IsNullOrEmpty (publicKey);

        [JavaMethod ("isH2S", "()Z")]
        public bool IsH2S () => protocol == "h2s";

        [JavaMethod ("isQuic", "()Z")]
        public bool IsQuic () => protocol == "quic" || protocol == "quicplain";

        [JavaMethod ("isPublicKeyAuto", "()Z")]
        public bool IsPublicKeyAuto () => publicKey == "auto";

        public override string ToString () => string.Join ("_", new [] { protocol, rtt, publicKey }.Where (s => !string.IsNullOrEmpty (s)));

        /// <summary>The preference order of connection types: SPDY-like sessions before HTTP.</summary>
        [JavaClass ("anet/channel/entity/ConnType$TypeLevel")]
        public sealed class TypeLevel : JavaEnum
        {
            [JavaField ("SPDY")] public static readonly TypeLevel SPDY = Constant<TypeLevel> ("SPDY", 0);
            [JavaField ("HTTP")] public static readonly TypeLevel HTTP = Constant<TypeLevel> ("HTTP", 1);

            [JavaMethod ("values", "()[Lanet/channel/entity/ConnType$TypeLevel;")]
            public static TypeLevel [] Values () => new [] { SPDY, HTTP };

            [JavaMethod ("valueOf", "(Ljava/lang/String;)Lanet/channel/entity/ConnType$TypeLevel;")]
            public static TypeLevel ValueOf (string name) => ValueOf (Values (), name);
        }
    }
}
