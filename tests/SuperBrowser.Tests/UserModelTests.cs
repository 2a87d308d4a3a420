using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The store the saved login lives in (LocalStorageModel).</summary>
    [Collection ("App")]
    public class UserModelTests
    {
        public UserModelTests (AppParts app) { }

        [Fact]
        public void TheSettingAndDataStoresKeepApartAndANullValueDeletes ()
        {
            LocalStorageModel.SetLocalStorage ("UserModelTests_key", "setting", true);
            LocalStorageModel.SetLocalStorage ("UserModelTests_key", "data", false);
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("UserModelTests_key"));
            Assert.Equal ("data", LocalStorageModel.GetLocalStorage ("UserModelTests_key", false));

            LocalStorageModel.SetLocalStorage ("UserModelTests_key", null, false);
            Assert.Null (LocalStorageModel.GetLocalStorage ("UserModelTests_key", false));
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("UserModelTests_key", true));
        }
    }
}
