/*
 * Checks SuperBrowserApp's startup. A saved login result is put in local storage first, and
 * OnCreate must then run the callback once, after the plugin channel has a port and the user model
 * has loaded the saved user "8".
 */
using SuperBrowserCommonShared;
using SuperBrowserShared;
using SuperBrowserShared.Global;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The logic's start (SuperBrowserApp), as AndroidApp.Init runs it.</summary>
    [Collection ("App")]
    public class AppStartTests
    {
        public AppStartTests (AppParts app) { }

        [Fact]
        public void OnCreateStartsTheServicesThenCallsBack ()
        {
            LocalStorageModel.SetLocalStorage ("UserModel_LoginResult",
                "{\"user_id\":\"8\",\"company_id\":\"3\",\"user_token\":\"t\",\"check_ip_rules\":{\"url_list\":[]}}");
            int created = 0, port = 0;
            string userId = null;
            // The callback records what was ready at the moment it ran, because the assertions can
            // only look after OnCreate returns.
            var app = new SuperBrowserApp (() => {
                created++;
                port = PluginWSChannel.GetPort ();
                userId = UserModel.UserId;
            }, null);
            Assert.IsType<AppHander> (AppHanderHolder.Hander);

            app.OnCreate ();

            Assert.Equal (1, created);
            Assert.True (port > 0);
            Assert.Equal ("8", userId);
            Assert.False (SuperBrowserApp.IsExit);
        }
    }
}
