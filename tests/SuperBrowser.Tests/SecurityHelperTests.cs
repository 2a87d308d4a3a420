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
        public void EachPairTheCallersUseReadsBackWhatItWrote ()
        {
            foreach (var (mode, padding) in new [] { (0, 2), (1, 3), (0, 4) })
                Assert.Equal (Text, SecurityHelper.AESDecryptString (SecurityHelper.AESEncryptString (Text, Key, mode, padding), Key, mode, padding));
            Assert.Equal (Text, SecurityHelper.AESDecryptString (SecurityHelper.AESEncryptString (Text, Key), Key));
        }

        [Fact]
        public void WhatOneSideOfAChannelWritesWithZeroFourTheOtherReadsWithOneThree ()
        {
            var frame = SecurityHelper.AESEncryptString (Text, Key, 0, 4);
            Assert.Equal (Text, SecurityHelper.AESDecryptString (frame, Key, 1, 3));
        }

        [Fact]
        public void DecryptGivesNullForTextThatIsNotACipherTextOfTheKey ()
        {
            var frame = SecurityHelper.AESEncryptString (Text, Key, 0, 4);
            Assert.Null (SecurityHelper.AESDecryptString (frame, "another key", 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString ("not base64 at all!", Key, 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString (frame.Substring (0, 20), Key, 1, 3));
            Assert.Null (SecurityHelper.AESDecryptString (null, Key, 1, 3));
        }
    }
}
