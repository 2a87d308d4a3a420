/*
 * Checks that a store's browser profile makes a round trip through the server. ProfilePut packs
 * and uploads files written under the store's user_data folder, and GetProfile on a fresh model
 * unpacks them back into that folder. The helpers build the same paths the model works on, so
 * tests can seed files and read back the result. Each test signs in first and signs out in a
 * finally block. Only some files under Default are synced, and the tests check that the others are
 * left alone or stay absent.
 */
using System.IO;
using System.Text;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>A store's browser profile (BrowserProfileModel) kept on the server.</summary>
    [Collection ("App")]
    public class StoreProfileTests : IClassFixture<BackEnd>
    {
        public StoreProfileTests (AppParts app, BackEnd backEnd) { }

        static string ProfileDir (string storeId) => Path.Combine (CommonNativeIMP.SysInfoHelper.AppDataDir, "user_data", storeId);

        /// <summary>
        /// Names carry subfolders such as Default/..., so the parent folder is created before the
        /// file is written.
        /// </summary>
        static void Write (string storeId, string name, string text)
        {
            var path = Path.Combine (ProfileDir (storeId), name);
            Directory.CreateDirectory (Path.GetDirectoryName (path));
            File.WriteAllText (path, text);
        }

        /// <summary>
        /// Returns null for a missing file, which lets the tests assert that a file was not
        /// restored or was removed.
        /// </summary>
        static string Read (string storeId, string name)
        {
            var path = Path.Combine (ProfileDir (storeId), name);
            return File.Exists (path) ? File.ReadAllText (path) : null;
        }

        static void SignIn () =>
            Assert.Equal (0, UserModel.Login (new JObject { ["username"] = "admin", ["password"] = "admin123" }).Value<int> ("ret"));

        [Fact]
        public void AProfilePutOnTheServerIsRestoredIntoAnEmptyProfileFolder ()
        {
            SignIn ();
            try {
                Write ("101", "Default/Cookies", "cookies of 101");
                Write ("101", "Default/Bookmarks", "bookmarks of 101");
                Write ("101", "Default/Notes.txt", "not a synced file");
                Write ("101", "Local State", "outside Default");
                // While the browser holds a file of its session, no pack is made and the files read
                // before it are not left open.
                Write ("101", "Default/Sessions/Session_1", "in use");
                // FileShare.None keeps the put from opening the session file for as long as the
                // using block lasts.
                using (new FileStream (Path.Combine (ProfileDir ("101"), "Default/Sessions/Session_1"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.False (new BrowserProfileModel ("101").ProfilePut (5, "env"));
                // The failed put must leave no handle open on any file of the profile folder.
                Assert.False (Device.HoldsOpen (ProfileDir ("101")));
                Directory.Delete (Path.Combine (ProfileDir ("101"), "Default/Sessions"), true);

                // Repeated with the session folder gone; the restore further down relies on the
                // files this call sends.
                Assert.False (new BrowserProfileModel ("101").ProfilePut (5, "env"));
                // The whole folder is removed so that the restore starts from an empty profile.
                Directory.Delete (ProfileDir ("101"), true);

                var model = new BrowserProfileModel ("101");
                // On success, msg comes back empty and IsGetProfile is set.
                Assert.True (model.GetProfile (out string msg));
                Assert.Equal ("", msg);
                Assert.True (model.IsGetProfile);
                Assert.Equal ("cookies of 101", Read ("101", "Default/Cookies"));
                Assert.Equal ("bookmarks of 101", Read ("101", "Default/Bookmarks"));
                // Notes.txt and Local State were written before the put but are not restored: only
                // chosen files under Default are synced.
                Assert.Null (Read ("101", "Default/Notes.txt"));
                Assert.Null (Read ("101", "Local State"));
            } finally {
                // Signing out in finally leaves the shared app signed out for the next test, even
                // when an assert fails.
                UserModel.Logout ("logout", null, false);
            }
        }

        [Fact]
        public void AnEmptyServerProfileWipesTheSyncedFilesAndAnEntryOutsideTheFolderIsNotWritten ()
        {
            SignIn ();
            try {
                // Store 103 has no profile on the server yet.
                Write ("103", "Default/Cookies", "old cookies");
                Write ("103", "Default/History", "kept");
                var model = new BrowserProfileModel ("103");
                // With no profile on the server, the fetch removes synced files such as Cookies
                // and keeps unsynced ones such as History.
                model.GetProfile (out _);
                Assert.True (model.IsGetProfile);
                Assert.Null (Read ("103", "Default/Cookies"));
                Assert.Equal ("kept", Read ("103", "Default/History"));

                // The pack is built by hand with UTF-8 entry names and stored directly through the
                // server API as base64, without ProfilePut. This lets it hold an entry whose path
                // climbs out of the store's folder.
                using (var zip = new ZipFile (Encoding.UTF8))
                using (var stream = new MemoryStream ()) {
                    zip.AddEntry ("Default/Cookies", "new cookies");
                    zip.AddEntry ("../103-escaped", "outside");
                    zip.Save (stream);
                    SSOSServerAPI.ProfilePut ("103", "env", System.Convert.ToBase64String (stream.ToArray ()));
                }
                // A new model fetches the uploaded pack: Cookies takes the new content, while the
                // climbing entry must not appear beside the store's folder.
                model = new BrowserProfileModel ("103");
                model.GetProfile (out _);
                Assert.Equal ("new cookies", Read ("103", "Default/Cookies"));
                Assert.False (File.Exists (Path.Combine (ProfileDir ("103"), "..", "103-escaped")));
            } finally {
                UserModel.Logout ("logout", null, false);
            }
        }
    }
}
