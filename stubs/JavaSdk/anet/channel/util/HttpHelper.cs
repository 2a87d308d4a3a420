// Stand-in for the Java class anet.channel.util.HttpHelper: helpers over HTTP header maps
// (name -> list of values, names matched without case) and request URLs.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using JavaSdk;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/HttpHelper")]
    sealed class HttpHelper : JavaInstance
    {
        const int MAX_REDIRECT_TIMES = 10;

        /// <summary>A request may follow one more redirect while it has made fewer than ten.</summary>
        [JavaMethod ("checkRedirect", "(Lanet/channel/request/Request;I)Z")]
        public static bool CheckRedirect (JavaInstance request, int redirectTimes) => request != null && redirectTimes < MAX_REDIRECT_TIMES;

        [JavaMethod ("cloneMap", "(Ljava/util/Map;)Ljava/util/Map;")]
        public static Dictionary<string, List<string>> CloneMap (Dictionary<string, IList<string>> headers)
            => headers?.ToDictionary (e => e.Key, e => e.Value?.ToList ());

        [JavaMethod ("getHeaderFieldByKey", "(Ljava/util/Map;Ljava/lang/String;)Ljava/util/List;")]
        public static List<string> GetHeaderFieldByKey (Dictionary<string, IList<string>> headers, string key)
            => headers == null || key == null ? null
                : headers.FirstOrDefault (e => string.Equals (e.Key, key, StringComparison.OrdinalIgnoreCase)).Value?.ToList ();

        [JavaMethod ("getSingleHeaderFieldByKey", "(Ljava/util/Map;Ljava/lang/String;)Ljava/lang/String;")]
        public static string GetSingleHeaderFieldByKey (Dictionary<string, IList<string>> headers, string key)
            => GetHeaderFieldByKey (headers, key)?.FirstOrDefault ();

        /// <summary>Removes the header from the map it is given.</summary>
        [JavaMethod ("removeHeaderFiledByKey", "(Ljava/util/Map;Ljava/lang/String;)V")]
        public static void RemoveHeaderFiledByKey (JavaInstance headers, string key)
        {
            var map = Jvm.Map (headers);
            if (map == null || key == null)
                return;
            foreach (var name in map.Keys.Where (k => string.Equals (k as string, key, StringComparison.OrdinalIgnoreCase)).ToList ())
                map.Remove (name);
        }

        /// <summary>Content-Length; 0 when missing or not a number.</summary>
        [JavaMethod ("parseContentLength", "(Ljava/util/Map;)I")]
        public static int ParseContentLength (Dictionary<string, IList<string>> headers)
            => int.TryParse (GetSingleHeaderFieldByKey (headers, "Content-Length"), out var n) ? n : 0;

        /// <summary>The ":status" pseudo-header; -1 when missing or not a number.</summary>
        [JavaMethod ("parseStatusCode", "(Ljava/util/Map;)I")]
        public static int ParseStatusCode (Dictionary<string, IList<string>> headers)
            => int.TryParse (GetSingleHeaderFieldByKey (headers, ":status"), out var n) ? n : -1;

        /// <summary>The server's own time for the request ("s-rt"); 0 when missing.</summary>
        [JavaMethod ("parseServerRT", "(Ljava/util/Map;)J")]
        public static long ParseServerRT (Dictionary<string, IList<string>> headers)
            => long.TryParse (GetSingleHeaderFieldByKey (headers, "s-rt"), out var n) ? n : 0;

        [JavaMethod ("trySolveFileExtFromURL", "(Ljava/net/URL;)Ljava/lang/String;")]
        public static string TrySolveFileExtFromURL (JavaInstance url)
        {
            var u = HttpUrl.Parse (url?.Value as string);
            return u == null ? null : TrySolveFileExtFromUrlPath (u.Path ());
        }

        /// <summary>The extension of the path's last segment ("png" for /a/b.png?x=1), lower case;
        /// null when it has none.</summary>
        [JavaMethod ("trySolveFileExtFromUrlPath", "(Ljava/lang/String;)Ljava/lang/String;")]
        public static string TrySolveFileExtFromUrlPath (string path)
        {
            if (string.IsNullOrEmpty (path))
                return null;
            int cut = path.IndexOfAny (new [] { '?', '#' });
            if (cut >= 0)
                path = path.Substring (0, cut);
            var name = path.Substring (path.LastIndexOf ('/') + 1);
            int dot = name.LastIndexOf ('.');
            if (dot < 0 || dot == name.Length - 1)
                return null;
            var ext = name.Substring (dot + 1);
            return ext.All (char.IsLetterOrDigit) ? ext.ToLowerInvariant () : null;
        }
    }
}
