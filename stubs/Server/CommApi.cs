// Replacement of the app's back end: the COMM API (/comm/) that COMMServerAPI calls: the browser
// heartbeat, the store heartbeat, browsing history and the security access log.
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    internal static class CommApi
    {
        private const string P = "comm";

        public static void Map(Router r)
        {
            r.Post(P, "heartbeat_new", Heartbeat);
            r.Post(P, "store_heartbeat", StoreHeartbeat);
            r.Post(P, "browsinghistory", BrowsingHistory);
            r.Post(P, "security/access_log/upload", AccessLog);
        }

        /// <summary>
        /// Accepted while the user's session lives and oauth_string is the session's; the time of
        /// the last heartbeat is kept in the session. A signed-out user gets NotSignedIn.
        /// </summary>
        private static JObject Heartbeat(Call c)
        {
            if (!c.SignedIn(out _, out JObject session, out JObject error))
            {
                return error;
            }
            if (c.Str("oauth_string") != (string)session["oauth_string"])
            {
                return Reply.Fail(Ret.NotSignedIn, "the session was replaced by another sign-in");
            }
            session["last_heartbeat"] = DataStore.Now();
            session["heartbeat_timestrap"] = c.Str("timestrap");
            session["heartbeat_machine_string"] = c.Str("machine_string");
            c.Changed = true;
            return Reply.Ok(new JObject { ["server_time"] = DataStore.NowMs() });
        }

        /// <summary>Keeps the latest heartbeat of each store the user may see.</summary>
        private static JObject StoreHeartbeat(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "storeId", out error);
            if (store == null)
            {
                return error;
            }
            c.Data.Map("store_heartbeats")[(string)store["store_id"]] = new JObject
            {
                ["user_id"] = account["user_id"],
                ["proxy_ip"] = c.Str("proxy_ip"),
                ["proxy_type"] = c.Str("proxy_type"),
                ["store_start_time"] = c.Body["store_start_time"],
                ["cur_client_time"] = c.Body["cur_client_time"],
                ["machine_string"] = c.Str("machine_string"),
                ["time"] = DataStore.Now()
            };
            c.Changed = true;
            return Reply.Ok(new JObject { ["server_time"] = DataStore.NowMs() });
        }

        /// <summary>
        /// Keeps the uploaded URLs. Guests upload too (their user_id is the machine string), so
        /// no session is asked for; a user_id of an account must be of the company sent.
        /// </summary>
        private static JObject BrowsingHistory(Call c)
        {
            if (c.Str("action") != "upload")
            {
                return Reply.Fail(Ret.Failed, "unknown action");
            }
            JObject account = c.Data.Account(c.Str("user_id"));
            if (account != null && (string)account["company_id"] != c.Str("company_id"))
            {
                return Reply.Fail(Ret.NoRight, "the company is not the user's");
            }
            c.Data.List("browsing_history").Add(new JObject
            {
                ["company_id"] = c.Str("company_id"),
                ["user_id"] = c.Str("user_id"),
                ["store_id"] = c.Str("store_id"),
                ["proxy_ip"] = c.Str("proxy_ip"),
                ["url"] = c.Body["url"]?.DeepClone() ?? new JArray(),
                ["time"] = DataStore.Now()
            });
            c.Changed = true;
            return Reply.Ok();
        }

        /// <summary>
        /// Keeps the uploaded logs for a user of the company. The client queues these and may send
        /// them after signing out, so the account is asked for, not a session.
        /// </summary>
        private static JObject AccessLog(Call c)
        {
            JObject account = c.Data.Account(c.Str("user_id"));
            if (account == null || (string)account["company_id"] != c.Str("company_id"))
            {
                return Reply.Fail(Ret.NoRight, "no such user in the company");
            }
            JArray logs = c.Body["logs"] as JArray ?? new JArray();
            JArray kept = c.Data.List("access_logs");
            foreach (JToken log in logs)
            {
                kept.Add(new JObject
                {
                    ["company_id"] = account["company_id"],
                    ["user_id"] = account["user_id"],
                    ["log"] = log.DeepClone(),
                    ["time"] = DataStore.Now()
                });
            }
            c.Changed = true;
            return Reply.Ok(new JObject { ["count"] = logs.Count });
        }
    }
}
