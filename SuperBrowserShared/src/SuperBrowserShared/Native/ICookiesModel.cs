/*
 * Saves cookies to SQLite, or loads them, by JSON array, data path and key.
 */
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared.Native
{
    public interface ICookiesModel
    {
        void SaveCookieToSQLite(JArray jaCookie, string dataPath, string cookiesKey);

        void LoadCookieToJsonStr(JArray jaCookie, string dataPath, string cookiesKey);
    }
}
