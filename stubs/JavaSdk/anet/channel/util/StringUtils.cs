// Stand-in for the Java class anet.channel.util.StringUtils: string helpers (blank tests, joins,
// hex and MD5 digests).
using System;
using System.Security.Cryptography;
using System.Text;
using Java.Interop;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/StringUtils")]
    sealed class StringUtils : JavaInstance
    {
        [JavaMethod ("isBlank", "(Ljava/lang/String;)Z")]
        public static bool IsBlank (string s) => string.IsNullOrWhiteSpace (s);

        [JavaMethod ("isNotBlank", "(Ljava/lang/String;)Z")]
        public static bool IsNotBlank (string s) => !IsBlank (s);

        [JavaMethod ("isStringEqual", "(Ljava/lang/String;Ljava/lang/String;)Z")]
        public static bool IsStringEqual (string a, string b) => a == b;

        [JavaMethod ("stringNull2Empty", "(Ljava/lang/String;)Ljava/lang/String;")]
        public static string StringNull2Empty (string s) => s ?? "";

        // Java's StringBuilder.append prints a null as "null".
        [JavaMethod ("concatString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;")]
        public static string ConcatString (string a, string b) => (a ?? "null") + (b ?? "null");

        [JavaMethod ("concatString", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;")]
        public static string ConcatString (string a, string b, string c) => ConcatString (ConcatString (a, b), c);

        /// <summary>The key of a pair of names, such as a host and its protocol.</summary>
        [JavaMethod ("buildKey", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;")]
        public static string BuildKey (string a, string b) => ConcatString (a, "_", b);

        /// <summary>At most max characters of s.</summary>
        [JavaMethod ("simplifyString", "(Ljava/lang/String;I)Ljava/lang/String;")]
        public static string SimplifyString (string s, int max)
            => s == null || s.Length <= max ? s : s.Substring (0, Math.Max (max, 0));

        [JavaMethod ("bytesToHexString", "([B)Ljava/lang/String;")]
        public static string BytesToHexString (byte [] bytes) => bytes == null ? null : Convert.ToHexString (bytes).ToLowerInvariant ();

        [JavaMethod ("md5ToHex", "(Ljava/lang/String;)Ljava/lang/String;")]
        public static string Md5ToHex (string s) => s == null ? null : BytesToHexString (MD5.HashData (Encoding.UTF8.GetBytes (s)));
    }
}
