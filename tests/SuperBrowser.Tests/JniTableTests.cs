using Android.Runtime;
using Anet.Channel.Statist;
using Anetwork.Channel.Statist;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The Android stand-in's JNI table, reached through the bindings' own code.</summary>
    public class JniTableTests
    {
        [Fact]
        public void InstanceFieldsOfABindingKeepWhatWasWritten ()
        {
            var data = new StatisticData ();
            Assert.Equal (0L, data.CacheTime);
            Assert.Null (data.ApiV);

            data.ApiV = "2.0";
            data.CacheTime = 1234567890123L;

            Assert.Equal ("2.0", data.ApiV);
            Assert.Equal (1234567890123L, data.CacheTime);
            Assert.Null (new StatisticData ().ApiV);
        }

        [Fact]
        public void StaticFieldOfABindingKeepsWhatWasWritten ()
        {
            SessionStatistic.MaxRetryTime = 7;
            Assert.Equal (7, SessionStatistic.MaxRetryTime);
        }

        [Fact]
        public void ACallThatNothingImplementsThrowsNoSuchMethodError ()
        {
            var data = new StatisticData ();
            var id = JNIEnv.GetMethodID (JNIEnv.GetObjectClass (data.Handle), "sumNetStats", "()Ljava/lang/String;");
            var e = Assert.Throws<Java.Lang.NoSuchMethodError> (() => JNIEnv.CallObjectMethod (data.Handle, id));
            Assert.Contains ("anetwork/channel/statist/StatisticData.sumNetStats()Ljava/lang/String;", e.Message);
        }
    }
}
