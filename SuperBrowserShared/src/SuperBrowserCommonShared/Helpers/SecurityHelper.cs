using System;
using System.Security.Cryptography;
using System.Text;

namespace SuperBrowserCommonShared.Helpers
{
    /// <summary>
    /// AES text encryption shared by the local stores and the channels to other programs.
    /// <para>
    /// The cipher text: Base64 of a random 16-byte IV followed by AES-256-CBC of the UTF-8 text,
    /// with the key SHA-256 of the UTF-8 key text. The two ints choose how a text is written:
    /// textMode 0 writes standard Base64, 1 URL-safe Base64 (- and _ , no trailing =); padding is
    /// the block padding, numbered as PaddingMode (2 PKCS7, 3 zeros, 4 ANSI X9.23). Decryption
    /// reads every one of these forms, so a text written with one pair is read with another: the
    /// peers of the plugin channel and of the relay write with (0,4) and read with (1,3).
    /// </para>
    /// </summary>
    public static class SecurityHelper
    {
        public static string AESEncryptString(string data, string key, int textMode = 0, int padding = 2)
        {
            if (data == null || key == null)
            {
                return null;
            }
            var paddingMode = (PaddingMode)padding;
            if (paddingMode != PaddingMode.PKCS7 && paddingMode != PaddingMode.Zeros && paddingMode != PaddingMode.ANSIX923)
            {
                throw new ArgumentOutOfRangeException(nameof(padding), padding, "2, 3 or 4");
            }
            using (var aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                aes.GenerateIV();
                var plain = Encoding.UTF8.GetBytes(data);
                var cipher = aes.EncryptCbc(plain, aes.IV, paddingMode);
                var bytes = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(bytes, 0);
                cipher.CopyTo(bytes, aes.IV.Length);
                var text = Convert.ToBase64String(bytes);
                if (textMode == 1)
                {
                    text = text.TrimEnd('=').Replace('+', '-').Replace('/', '_');
                }
                return text;
            }
        }

        /// <summary>The text, or null when data is not a cipher text of this key (or not one at all).</summary>
        public static string AESDecryptString(string data, string key, int textMode = 0, int padding = 2)
        {
            if (data == null || key == null)
            {
                return null;
            }
            try
            {
                var base64 = data.Trim().Replace('-', '+').Replace('_', '/');
                base64 = base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');
                var bytes = Convert.FromBase64String(base64);
                if (bytes.Length < 32 || bytes.Length % 16 != 0)
                {
                    return null;
                }
                using (var aes = Aes.Create())
                {
                    aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
                    var iv = new byte[16];
                    Array.Copy(bytes, iv, 16);
                    var plain = aes.DecryptCbc(new ReadOnlySpan<byte>(bytes, 16, bytes.Length - 16), iv, PaddingMode.None);
                    var length = UnpaddedLength(plain);
                    return new UTF8Encoding(false, true).GetString(plain, 0, length);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The length without the padding the last block carries: PKCS7 and ANSI X9.23 end in the
        /// pad length (after copies of it, or after zeros); zero padding is trailing zero bytes.
        /// </summary>
        static int UnpaddedLength(byte[] plain)
        {
            int last = plain[plain.Length - 1];
            if (last >= 1 && last <= 16)
            {
                bool pkcs7 = true, ansi = true;
                for (int i = plain.Length - last; i < plain.Length - 1; i++)
                {
                    pkcs7 &= plain[i] == last;
                    ansi &= plain[i] == 0;
                }
                if (pkcs7 || ansi)
                {
                    return plain.Length - last;
                }
            }
            int length = plain.Length;
            while (length > 0 && plain[length - 1] == 0)
            {
                length--;
            }
            return length;
        }

        /// <summary>MD5 of the text in the given encoding, as lower-case hex.</summary>
        public static string GetMD5(string text, Encoding encoding)
        {
            return Convert.ToHexString(MD5.HashData(encoding.GetBytes(text))).ToLowerInvariant();
        }
    }
}
