using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.Runtime;
using Anet.Channel;
using Anet.Channel.Appmonitor;
using Anet.Channel.Statist;
using Anet.Channel.Strategy.Dispatch;
using Anet.Channel.Util;
using Anetwork.Channel.Statist;
using Com.Norvalia.Accs;
using Com.UT.Mini.Core.Sign;
using Com.UT.Mini.Internal;
using Org.Android.Spdy;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>001_Anet's bindings as a C# caller uses them, reaching the Java classes of stubs/JavaSdk.</summary>
    [Collection ("JavaSdk")]
    public class AnetBindingTests
    {
        static string Hex (byte [] bytes) => Convert.ToHexString (bytes).ToLowerInvariant ();

        [Fact]
        public void AUrlIsParsedAndRewrittenToAnAddress ()
        {
            var url = HttpUrl.Parse ("https://www.example.com:8443/img/a.png?x=1#top");
            Assert.Equal ("https", url.Scheme ());
            Assert.Equal ("www.example.com", url.Host ());
            Assert.Equal (8443, url.Port);
            Assert.Equal ("/img/a.png", url.Path ());
            Assert.True (url.ContainsNonDefaultPort ());
            Assert.Equal ("https://www.example.com:8443/img/a.png", url.SimpleUrlString ());

            var copy = new HttpUrl (url);
            copy.ReplaceIpAndPort ("127.0.0.2", 80);
            copy.DowngradeSchemeAndLock ();
            copy.SetScheme ("https");
            Assert.Equal ("http://127.0.0.2:80/img/a.png?x=1#top", copy.UrlString ());
            Assert.True (copy.IsSchemeLocked);
            Assert.Equal ("https://www.example.com:8443/img/a.png?x=1#top", url.UrlString ());
            Assert.Equal ("png", HttpHelper.TrySolveFileExtFromURL (url.ToURL ()));
        }

        [Fact]
        public void OnlyHttpUrlsWithAHostAndAValidPortParse ()
        {
            Assert.Null (HttpUrl.Parse (null));
            Assert.Null (HttpUrl.Parse ("ftp://www.example.com/"));
            Assert.Null (HttpUrl.Parse ("http:///path"));
            Assert.Null (HttpUrl.Parse ("http://www.example.com:99999/"));
            Assert.Equal (80, HttpUrl.Parse ("http://www.example.com").Port);
            Assert.Throws<Java.Lang.NullPointerException> (() => new HttpUrl (null));
        }

        [Fact]
        public void StringHelpersWork ()
        {
            Assert.True (StringUtils.IsBlank (" \t"));
            Assert.True (StringUtils.IsBlank (null));
            Assert.True (StringUtils.IsNotBlank ("a"));
            Assert.True (StringUtils.IsStringEqual (null, null));
            Assert.Equal ("", StringUtils.StringNull2Empty (null));
            Assert.Equal ("ab_c", StringUtils.BuildKey ("ab", "c"));
            Assert.Equal ("a-b", StringUtils.ConcatString ("a", "-", "b"));
            Assert.Equal ("abc", StringUtils.SimplifyString ("abcdef", 3));
            Assert.Equal (Hex (MD5.HashData (Encoding.UTF8.GetBytes ("hello"))), StringUtils.Md5ToHex ("hello"));
            Assert.Equal ("00ff10", StringUtils.BytesToHexString (new byte [] { 0, 255, 16 }));
            Assert.Null (StringUtils.Md5ToHex (null));
        }

        [Fact]
        public void HeaderHelpersReadHeadersWhateverTheirCase ()
        {
            var headers = new Dictionary<string, IList<string>> {
                ["content-length"] = new List<string> { "42" },
                [":status"] = new List<string> { "206" },
                ["S-RT"] = new List<string> { "15" },
            };
            Assert.Equal (42, HttpHelper.ParseContentLength (headers));
            Assert.Equal (206, HttpHelper.ParseStatusCode (headers));
            Assert.Equal (15L, HttpHelper.ParseServerRT (headers));
            Assert.Equal ("42", HttpHelper.GetSingleHeaderFieldByKey (headers, "Content-Length"));
            Assert.Equal (new [] { "206" }, HttpHelper.CloneMap (headers) [":status"]);
            Assert.Equal (-1, HttpHelper.ParseStatusCode (new Dictionary<string, IList<string>> ()));
            Assert.Null (HttpHelper.GetHeaderFieldByKey (null, "Host"));
            Assert.Null (HttpHelper.TrySolveFileExtFromUrlPath ("/dir.d/file"));
        }

        [Fact]
        public void HmacSha1OfKnownInput ()
        {
            byte [] key = Encoding.UTF8.GetBytes ("key"), data = Encoding.UTF8.GetBytes ("The quick brown fox");
            Assert.Equal (Hex (HMACSHA1.HashData (key, data)), HMacUtil.HmacSha1Hex (key, data));
            Assert.Null (HMacUtil.HmacSha1Hex (null, data));
        }

        [Fact]
        public void AConfigIsBuiltAndFoundAgain ()
        {
            var config = new Config.Builder ().SetAppkey ("appkey-1").SetAppSecret ("secret").SetTag ("config-test").Build ();
            Assert.Equal ("appkey-1", config.Appkey);
            Assert.Equal ("config-test", config.Tag);
            Assert.NotNull (config.Security);
            Assert.Same (config, Config.GetConfigByTag ("config-test"));
            Assert.Same (config, Config.GetConfig ("appkey-1", config.Env));
            Assert.Same (config, new Config.Builder ().SetAppkey ("appkey-1").SetEnv (config.Env).SetTag ("config-test").Build ());
            Assert.Equal ("[default]", Config.DefaultConfig.Tag);
            Assert.Null (Config.GetConfigByTag ("no-such-tag"));
            Assert.Throws<Java.Lang.RuntimeException> (() => new Config.Builder ().SetAppkey (null).Build ());
        }

        [Fact]
        public void RuntimeInfoIsKeptAndRead ()
        {
            var context = new Android.Content.ContextWrapper ();
            GlobalAppRuntimeInfo.Context = context;
            GlobalAppRuntimeInfo.Ttid = "ttid-1";
            GlobalAppRuntimeInfo.UserId = "user-1";
            GlobalAppRuntimeInfo.CurrentProcess = "com.app";
            GlobalAppRuntimeInfo.SetTargetProcess ("com.app");
            GlobalAppRuntimeInfo.SetBackground (true);

            Assert.Same (context, GlobalAppRuntimeInfo.Context);
            Assert.Same (context, Utils.AppContext);
            Assert.Equal ("ttid-1", GlobalAppRuntimeInfo.Ttid);
            Assert.Equal ("user-1", GlobalAppRuntimeInfo.UserId);
            Assert.True (GlobalAppRuntimeInfo.IsTargetProcess);
            Assert.True (GlobalAppRuntimeInfo.IsAppBackground);
            Assert.NotNull (GlobalAppRuntimeInfo.Env);

            GlobalAppRuntimeInfo.CurrentProcess = "com.app:channel";
            Assert.False (GlobalAppRuntimeInfo.IsTargetProcess);
            GlobalAppRuntimeInfo.SetBackground (false);
        }

        [Fact]
        public void ErrorsAreNamedByCode ()
        {
            Assert.Equal ("No network", ErrorConstant.GetErrMsg (ErrorConstant.ErrorNoNetwork));
            Assert.Equal ("IO exception:reset", ErrorConstant.FormatMsg (ErrorConstant.ErrorIoException, "reset"));
            Assert.Equal ("", ErrorConstant.GetErrMsg (12345));

            Assert.Same (ErrorCode.INIT_ERROR.AppkeyNull, ErrorCode.ConvertError (ErrorCode.AppkeyNull));
            Assert.Equal (ErrorCode.AppkeyNull, ErrorCode.ConvertError (ErrorCode.AppkeyNull).ErrorCode);
            Assert.Same (ErrorCode.INIT_ERROR.UnknownError, ErrorCode.ConvertError (12345));
            Assert.True (ErrorCode.IsChannelError (ErrorCode.NetworkFail));
            Assert.False (ErrorCode.IsChannelError (ErrorCode.Success));
            Assert.Equal (13, ErrorCode.INIT_ERROR.Values ().Length);
            Assert.Throws<Java.Lang.IllegalArgumentException> (() => ErrorCode.INIT_ERROR.ValueOf ("NO_SUCH"));

            int status = TnetStatusCode.EasyReasonConnTimeout * 10 + TnetStatusCode.EasyReqStageSendFail;
            Assert.Equal (TnetStatusCode.EasyReasonConnTimeout, TnetStatusCode.GetErrno (status));
            Assert.Equal (TnetStatusCode.EasyReqStageSendFail, TnetStatusCode.GetReqStage (status));
            Assert.Equal (TnetStatusCode.EasyReasonConnTimeout, TnetStatusCode.GetStatusCode (status));
            Assert.Equal (TnetStatusCode.EasyDefaultError, TnetStatusCode.GetStatusCode (-99990));
        }

        class Monitor : Java.Lang.Object, IAppMonitor
        {
            public readonly List<StatObject> Committed = new List<StatObject> ();

            [Register ("commitStat", "(Lanet/channel/statist/StatObject;)V", "")]
            public void CommitStat (StatObject stat) => Committed.Add (stat);
        }

        [Fact]
        public void AStatIsFilledBySavingAndLoadingAndCommitted ()
        {
            var dir = Directory.CreateTempSubdirectory ().FullName;
            var file = new Java.IO.File (Path.Combine (dir, "stat.data"));
            var data = new StatisticData { Host = "www.example.com", ResultCode = 200, IsRequestSuccess = true, TotalSize = 1L << 40 };
            var monitor = new Monitor ();
            var before = AppMonitor.Instance;
            AppMonitor.Instance = monitor;
            try {
                var written = new StrategyStatObject (1);
                SerializeHelper.Persist (data, file, written);
                Assert.Equal (1, written.IsSucceed);
                Assert.Equal (1, written.IsTempWriteSucceed);
                Assert.Equal (file.Path, written.WriteStrategyFilePath);

                var read = new StrategyStatObject (2);
                var restored = SerializeHelper.Restore (file, read).JavaCast<StatisticData> ();
                Assert.Equal ("www.example.com", restored.Host);
                Assert.Equal (1L << 40, restored.TotalSize);
                Assert.True (restored.IsRequestSuccess);
                Assert.Equal (1, read.IsReadObjectSucceed);
                Assert.Equal (new StatObject [] { written, read }, monitor.Committed);

                var missing = new StrategyStatObject (3);
                Assert.Null (SerializeHelper.Restore (new Java.IO.File (Path.Combine (dir, "none")), missing));
                Assert.Equal (0, missing.IsFileExists);
                Assert.Equal (0, missing.IsSucceed);
            } finally {
                AppMonitor.Instance = before;
            }
        }

        [Fact]
        public void RequestStatisticsAreSummedUp ()
        {
            var data = new StatisticData { Host = "www.example.com", ResultCode = 404, IsRequestSuccess = false };
            var sum = data.SumNetStat ();
            Assert.StartsWith ("isSuccess=false,resultCode=404,host=www.example.com,", sum);
            Assert.Equal (sum, data.NetStatSum);
        }

        class Listener : Java.Lang.Object, HttpDispatcher.IDispatchEventListener
        {
            public readonly List<DispatchEvent> Events = new List<DispatchEvent> ();
            public void OnEvent (DispatchEvent e) => Events.Add (e);
        }

        [Fact]
        public void ADispatchEventReachesTheListeners ()
        {
            var dispatcher = HttpDispatcher.Instance;
            var listener = new Listener ();
            dispatcher.AddListener (listener);
            try {
                dispatcher.SendAmdcRequest (new HashSet<string> { "www.example.com" }, 0);
                var e = Assert.Single (listener.Events);
                Assert.Equal (DispatchEvent.Dnsfail, e.EventType);

                dispatcher.AddHosts (new List<string> { "new.example.com" });
                dispatcher.AddHosts (new List<string> { "new.example.com" });
                Assert.Equal (2, listener.Events.Count);

                dispatcher.SetEnable (false);
                dispatcher.SendAmdcRequest (new HashSet<string> { "www.example.com" }, 0);
                dispatcher.SetEnable (true);
                dispatcher.RemoveListener (listener);
                dispatcher.SendAmdcRequest (new HashSet<string> { "www.example.com" }, 0);
                Assert.Equal (2, listener.Events.Count);
            } finally {
                dispatcher.RemoveListener (listener);
            }
        }

        [Fact]
        public void AccsMonitorsCountAndTime ()
        {
            var session = new Com.Norvalia.Accs.UT.Monitor.SessionMonitor ();
            session.OnStartConnect ();
            session.OnSendPing ();
            session.OnSendPing ();
            session.OnPingCBReceive ();
            session.CloseReason = "idle";
            session.OnCloseConnect ();
            Assert.Equal (2, session.PingSendTimes);
            Assert.Equal (1, session.PingRecTimes);
            Assert.Equal ("idle", session.CloseReasons);
            Assert.True (session.ConCloseDate > 0);

            var message = new Com.Norvalia.Accs.UT.Monitor.NetPerformanceMonitor ();
            message.OnSend ();
            message.SetRet (true);
            message.SetFailReason ("none");
            message.OnToBizDate ();
            Assert.Equal ("true", message.Ret);
            Assert.Equal ("none", message.FailReasons);
            Assert.True (message.TotalTime >= 0);
        }

        [Fact]
        public void AUtRequestIsSignedWithTheAppSecret ()
        {
            var auth = new UTBaseRequestAuthentication ("appkey-1", "secret", true);
            Assert.Equal (Hex (MD5.HashData (Encoding.UTF8.GetBytes ("t=1&v=2secret"))), auth.GetSign ("t=1&v=2"));
            Assert.Equal ("appkey-1", auth.Appkey);
            Assert.True (auth.IsEncode);
            Assert.Null (auth.GetSign (null));
            Assert.Null (new UTBaseRequestAuthentication ("appkey-1", null).GetSign ("t=1"));
        }

        class Resolver : Java.Lang.Object, CustomDNS.IDnsResolver
        {
            public string [] ResolveUrl (string url) => url.Contains ("example.com") ? new [] { "10.0.0.7" } : null;
        }

        [Fact]
        public void CustomDnsAsksTheAppsResolver ()
        {
            var dns = CustomDNS.Instance ();
            dns.SetDnsResolver (null);
            Assert.Null (dns.ResolveUrl ("http://www.example.com/"));
            dns.SetDnsResolver (new Resolver ());
            Assert.Equal (new [] { "10.0.0.7" }, dns.ResolveUrl ("http://www.example.com/"));
            dns.SetDnsResolver (null);
        }
    }
}
