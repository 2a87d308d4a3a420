// Stand-in for the Java class anet.channel.util.HttpUrl: an http(s) URL parsed into scheme, host,
// port and the rest, that can be rewritten (scheme, host and port) and printed back.
using System;
using Java.Interop;
using JavaSdk;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/HttpUrl")]
    sealed class HttpUrl : JavaInstance
    {
        string scheme, host, path, rest;
        int port;           // 0 when the URL names no port
        bool schemeLocked;

        [JavaMethod ("<init>", "(Lanet/channel/util/HttpUrl;)V")]
        public void Init (HttpUrl other)
        {
            Jvm.NotNull (other, "HttpUrl");
            scheme = other.scheme;
            host = other.host;
            port = other.port;
            path = other.path;
            rest = other.rest;
            schemeLocked = other.schemeLocked;
        }

        /// <summary>An http or https URL; null for anything else.</summary>
        [JavaMethod ("parse", "(Ljava/lang/String;)Lanet/channel/util/HttpUrl;")]
        public static HttpUrl Parse (string url)
        {
            url = url?.Trim ();
            int sep = url?.IndexOf ("://", StringComparison.Ordinal) ?? -1;
            if (sep <= 0)
                return null;
            var scheme = url.Substring (0, sep).ToLowerInvariant ();
            if (scheme != "http" && scheme != "https")
                return null;
            int start = sep + 3, end = url.IndexOfAny (new [] { '/', '?', '#' }, start);
            if (end < 0)
                end = url.Length;
            var authority = url.Substring (start, end - start);
            var u = new HttpUrl { scheme = scheme, host = authority, rest = url.Substring (end) };
            int colon = authority.LastIndexOf (':');
            if (colon >= 0 && colon > authority.LastIndexOf (']')) {
                if (!int.TryParse (authority.Substring (colon + 1), out u.port) || u.port <= 0 || u.port > 65535)
                    return null;
                u.host = authority.Substring (0, colon);
            }
            if (u.host.Length == 0)
                return null;
            int query = u.rest.IndexOfAny (new [] { '?', '#' });
            u.path = query < 0 ? u.rest : u.rest.Substring (0, query);
            return (HttpUrl) JavaRuntime.Add (u);
        }

        int DefaultPort => scheme == "https" ? 443 : 80;

        [JavaMethod ("scheme", "()Ljava/lang/String;")]
        public string Scheme () => scheme;

        [JavaMethod ("host", "()Ljava/lang/String;")]
        public string Host () => host;

        [JavaMethod ("path", "()Ljava/lang/String;")]
        public string Path () => path;

        [JavaMethod ("getPort", "()I")]
        public int GetPort () => port != 0 ? port : DefaultPort;

        [JavaMethod ("containsNonDefaultPort", "()Z")]
        public bool ContainsNonDefaultPort () => port != 0 && port != DefaultPort;

        [JavaMethod ("isSchemeLocked", "()Z")]
        public bool IsSchemeLocked () => schemeLocked;

        [JavaMethod ("lockScheme", "()V")]
        public void LockScheme () => schemeLocked = true;

        /// <summary>A locked scheme stays as it is.</summary>
        [JavaMethod ("setScheme", "(Ljava/lang/String;)V")]
        public void SetScheme (string value)
        {
            if (!schemeLocked && value != null)
                scheme = value.ToLowerInvariant ();
        }

        /// <summary>https falls back to http, and stays there.</summary>
        [JavaMethod ("downgradeSchemeAndLock", "()V")]
        public void DowngradeSchemeAndLock ()
        {
            if (scheme == "https")
                scheme = "http";
            schemeLocked = true;
        }

        /// <summary>Points the URL at a resolved address; a port of 0 keeps the URL's port.</summary>
        [JavaMethod ("replaceIpAndPort", "(Ljava/lang/String;I)V")]
        public void ReplaceIpAndPort (string ip, int newPort)
        {
            if (string.IsNullOrEmpty (ip))
                return;
            host = ip.Contains (':') && !ip.StartsWith ("[") ? "[" + ip + "]" : ip;
            if (newPort != 0)
                port = newPort;
        }

        string Authority => port != 0 ? host + ":" + port : host;

        [JavaMethod ("urlString", "()Ljava/lang/String;")]
        public string UrlString () => scheme + "://" + Authority + rest;

        /// <summary>The URL without its query and fragment.</summary>
        [JavaMethod ("simpleUrlString", "()Ljava/lang/String;")]
        public string SimpleUrlString () => scheme + "://" + Authority + path;

        [JavaMethod ("toURL", "()Ljava/net/URL;")]
        public JavaInstance ToURL () => Jvm.Object ("java/net/URL", UrlString ());

        public override string ToString () => UrlString ();
    }
}
