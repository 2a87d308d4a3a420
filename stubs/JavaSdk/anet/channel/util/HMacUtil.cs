// Stand-in for the Java class anet.channel.util.HMacUtil: HMAC-SHA1 of data under a key, in hex.
using System.Security.Cryptography;
using Java.Interop;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/HMacUtil")]
    sealed class HMacUtil : JavaInstance
    {
        /// <summary>HMAC-SHA1 of data under key as 40 hex digits; null without a key or data.</summary>
        [JavaMethod ("hmacSha1Hex", "([B[B)Ljava/lang/String;")]
        public static string HmacSha1Hex (byte [] key, byte [] data)
            => key == null || data == null ? null : StringUtils.BytesToHexString (HMACSHA1.HashData (key, data));
    }
}
