using System.IO;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Native;

namespace SuperBrowser.Model
{
    /// <summary>
    /// A browser profile's cookies, kept in the profile's data folder (file Cookies) encrypted
    /// with the profile's cookies key; loading adds the kept cookies to the array given.
    /// </summary>
    public class CookiesModel : ICookiesModel
    {
        private static string FilePath(string dataPath) => Path.Combine(dataPath, "Cookies");

        public void SaveCookieToSQLite(JArray jaCookie, string dataPath, string cookiesKey)
        {
            Directory.CreateDirectory(dataPath);
            FileHelpers.SaveStrToFile(SecurityHelper.AESEncryptString((jaCookie ?? new JArray()).ToString(), cookiesKey), FilePath(dataPath));
        }

        public void LoadCookieToJsonStr(JArray jaCookie, string dataPath, string cookiesKey)
        {
            var saved = FileHelpers.GetFileToString(FilePath(dataPath));
            if (string.IsNullOrEmpty(saved))
            {
                return;
            }
            foreach (var cookie in JArray.Parse(SecurityHelper.AESDecryptString(saved, cookiesKey)))
            {
                jaCookie.Add(cookie);
            }
        }
    }
}
