/*
 * Checks that AESDecryptString returns null, without throwing, for input it cannot decrypt: a
 * ciphertext tried with another key, text that is not base64, a ciphertext cut to 20 characters,
 * and null.
 */
using SuperBrowserCommonShared.Helpers;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>SecurityHelper: the AES texts of the stores and channels.</summary>
    public class SecurityHelperTests
    {
        const string Key = "15520WS_KEY_PLACEHOLDER15520";
        const string Text = "{\"module\":\"WsAuthoModule\",\"action\":\"Heartbeat\",\"msg\":\"中文 and more than one block\"}";

        [Fact]
        public void DecryptGivesNullForTextThatIsNotACipherTextOfTheKey ()
        {
            // A single frame made with the key serves both the wrong-key case and the truncated
            // case.
            var frame = SecurityHelper.AESEncryptString (Text, Key, 0, 4);
            Assert.Null (SecurityHelper.AESDecryptString (frame, "another key", 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString ("not base64 at all!", Key, 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString (frame.Substring (0, 20), Key, 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString (null, Key, 1, 3));
        }
    }
}
