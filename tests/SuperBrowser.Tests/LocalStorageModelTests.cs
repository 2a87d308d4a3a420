/*
 * Checks that LocalStorageModel keeps two separate values under one key, chosen by the boolean:
 * true selects the setting store and false the data store. Writing null to one store removes the
 * key there and leaves the other store's value alone.
 */
using SuperBrowserShared.Model;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>The store the saved login lives in (LocalStorageModel).</summary>
    [Collection ("App")]
    public class LocalStorageModelTests
    {
        public LocalStorageModelTests (AppParts app) { }

        [Fact]
        public void TheSettingAndDataStoresKeepApartAndANullValueDeletes ()
        {
            LocalStorageModel.SetLocalStorage ("LocalStorageModelTests_key", "setting", true);
            LocalStorageModel.SetLocalStorage ("LocalStorageModelTests_key", "data", false);
            // Called without the flag, GetLocalStorage reads the setting store, not the data
            // store.
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("LocalStorageModelTests_key"));
            Assert.Equal ("data", LocalStorageModel.GetLocalStorage ("LocalStorageModelTests_key", false));

            LocalStorageModel.SetLocalStorage ("LocalStorageModelTests_key", null, false);
            Assert.Null (LocalStorageModel.GetLocalStorage ("LocalStorageModelTests_key", false));
            Assert.Equal ("setting", LocalStorageModel.GetLocalStorage ("LocalStorageModelTests_key", true));
        }
    }
}
