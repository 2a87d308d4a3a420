// Replacement of the app's back end: the AES of the SSMS envelope, the server's side of what
// RelayHttpDecorator does with SecurityHelper.AESEncryptString(data, key, 0, 4) and
// AESDecryptString(data, key, 1, 3). Taken here: the first int picks the cipher mode
// (0 CBC, 1 ECB: CipherMode n + 1), the second the padding (PaddingMode: 2 PKCS7, 3 Zeros,
// 4 ANSIX923); the key is the key text's UTF-8 bytes, zero-filled or cut to 32 bytes (AES-256);
// the IV is the first 16 of those bytes; the cipher text travels as base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SuperBrowser.Server
{
    internal static class ServerAes
    {
        private static Aes Create(string key, int mode, int padding)
        {
            byte[] keyBytes = new byte[32];
            byte[] text = Encoding.UTF8.GetBytes(key ?? "");
            Array.Copy(text, keyBytes, Math.Min(text.Length, keyBytes.Length));
            byte[] iv = new byte[16];
            Array.Copy(keyBytes, iv, iv.Length);

            Aes aes = Aes.Create();
            aes.Mode = (CipherMode)(mode + 1);
            aes.Padding = (PaddingMode)padding;
            aes.Key = keyBytes;
            aes.IV = iv;
            return aes;
        }

        public static string Encrypt(string data, string key, int mode, int padding)
        {
            using (Aes aes = Create(key, mode, padding))
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>The plain text with zero padding trimmed; null when the text cannot be decrypted.</summary>
        public static string Decrypt(string data, string key, int mode, int padding)
        {
            try
            {
                using (Aes aes = Create(key, mode, padding))
                {
                    byte[] sealedBytes = Convert.FromBase64String(data);
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(sealedBytes, 0, sealedBytes.Length);
                    return Encoding.UTF8.GetString(plain).TrimEnd('\0');
                }
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException || e is ArgumentException)
            {
                return null;
            }
        }
    }
}
