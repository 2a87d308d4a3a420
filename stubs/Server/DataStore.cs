// Replacement of the app's back end: the one JSON data file it works on (accounts, companies,
// stores with their proxies, platforms, lists, ads, client config, push config) together with
// the state the client writes (sessions, favorites, profiles, cookies, bound IPs, logs,
// heartbeats), which is saved back into the same file.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    internal sealed class DataStore
    {
        private readonly string path;

        public JObject Root { get; }

        /// <summary>Held by every request: one request at a time reads or changes the data.</summary>
        public object Sync { get; } = new object();

        public DataStore(string path)
        {
            this.path = Path.GetFullPath(path);
            Root = Parse(File.ReadAllText(this.path));
        }

        /// <summary>Parses a JSON object keeping date-like strings as the strings they are.</summary>
        public static JObject Parse(string text)
        {
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        public string FilePath => path;

        /// <summary>Writes the whole data back, through a temporary file so a crash keeps the old copy.</summary>
        public void Save()
        {
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, Root.ToString(Formatting.Indented));
            File.Move(tmp, path, true);
        }

        public JArray List(string name)
        {
            if (!(Root[name] is JArray list))
            {
                list = new JArray();
                Root[name] = list;
            }
            return list;
        }

        public JObject Map(string name)
        {
            if (!(Root[name] is JObject map))
            {
                map = new JObject();
                Root[name] = map;
            }
            return map;
        }

        public JObject Find(string list, string key, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            return List(list).OfType<JObject>().FirstOrDefault(o => (string)o[key] == value);
        }

        /// <summary>One more than the largest numeric id of the list (start when there is none).</summary>
        public string NextId(string list, string key, long start)
        {
            long max = start - 1;
            foreach (JObject item in List(list).OfType<JObject>())
            {
                if (long.TryParse((string)item[key], out long id) && id > max)
                {
                    max = id;
                }
            }
            return (max + 1).ToString();
        }

        /// <summary>The next value of a named counter kept in the data (1, 2, ...).</summary>
        public string NextCounter(string name)
        {
            JObject counters = Map("counters");
            long next = (counters.Value<long?>(name) ?? 0) + 1;
            counters[name] = next;
            return next.ToString();
        }

        public JObject Account(string userId) => Find("accounts", "user_id", userId);

        public JObject Company(string companyId) => Find("companies", "company_id", companyId);

        public JObject Store(string storeId) => Find("stores", "store_id", storeId);

        /// <summary>
        /// A user sees the stores of the own company that the rights give: every one with
        /// all_stores, otherwise those listed in store_ids.
        /// </summary>
        public static bool CanSee(JObject account, JObject store)
        {
            if (account == null || store == null || (string)store["company_id"] != (string)account["company_id"])
            {
                return false;
            }
            if (account.Value<bool?>("all_stores") == true)
            {
                return true;
            }
            return account["store_ids"] is JArray ids && ids.Any(id => (string)id == (string)store["store_id"]);
        }

        public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static long NowMs() => DateTimeOffset.Now.ToUnixTimeMilliseconds();
    }
}
