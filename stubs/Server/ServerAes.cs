// Replacement of the app's back end: the AES of the SSMS envelope, the server's side of what
// RelayHttpDecorator does with SecurityHelper.AESEncryptString(data, key, 0, 4) and
// AESDecryptString(data, key, 1, 3). The peers' format: Base64 (0 standard, 1 URL-safe without
// '=') of a random 16-byte IV followed by AES-256-CBC of the UTF-8 text, with the key SHA-256 of
// the UTF-8 key text and the block padding numbered as PaddingMode (2 PKCS7, 3 zeros, 4 ANSI X9.23).
using System;
using System.Security.Cryptography;
using System.Text;

namespace SuperBrowser.Server
{
    internal static class ServerAes
    {
        public static string Encrypt(string data, string key, int textMode, int padding)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""));
                aes.GenerateIV();
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV, (PaddingMode)padding);
                byte[] bytes = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(bytes, 0);
                cipher.CopyTo(bytes, aes.IV.Length);
                string text = Convert.ToBase64String(bytes);
                return textMode == 1 ? text.TrimEnd('=').Replace('+', '-').Replace('/', '_') : text;
            }
        }

        /// <summary>The plain text; null when the text cannot be decrypted.</summary>
        public static string Decrypt(string data, string key, int textMode, int padding)
        {
            try
            {
                string base64 = data.Replace('-', '+').Replace('_', '/');
                byte[] bytes = Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
                using (Aes aes = Aes.Create())
                {
                    aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? ""));
                    byte[] plain = aes.DecryptCbc(new ReadOnlySpan<byte>(bytes, 16, bytes.Length - 16), bytes.AsSpan(0, 16), (PaddingMode)padding);
                    return new UTF8Encoding(false, true).GetString(plain).TrimEnd('\0');
                }
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException || e is ArgumentException)
            {
                return null;
            }
        }
    }
}
