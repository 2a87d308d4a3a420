using System;
using Android.Runtime;

namespace Anet.Channel.Security
{
    /// <summary>
    /// The internal constructor stops subclassing outside this assembly. The type only holds
    /// constants.
    /// </summary>
    [Register("anet/channel/security/ISecurity", DoNotGenerateAcw = true)]
    public abstract class Security : Java.Lang.Object
    {
        [Register("CIPHER_ALGORITHM_AES128")]
        public const string CipherAlgorithmAes128 = "ASE128";

        [Register("SIGN_ALGORITHM_HMAC_SHA1")]
        public const string SignAlgorithmHmacSha1 = "HMAC_SHA1";

        internal Security()
        {
        }
    }
}
