// Replacement of the app's back end: the SSOS API (/ssos/) that SSOSServerAPI calls: accounts
// (register, login, logout), platforms, stores, client config, push config, cookies, bound IPs,
// favorites, black and white lists, profiles, store logs, gateway certificates, v2ray configs,
// log uploads, and the direct profile download named by the login reply's profile_url.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace SuperBrowser.Server
{
    internal static class SsosApi
    {
        private const string P = "ssos";

        public static void Map(Router r)
        {
            r.Post(P, "register", Register);
            r.Post(P, "login", Login);
            r.Post(P, "logout", Logout);
            r.Get(P, "platforms", c => Reply.Ok(c.Data.List("platforms")));
            r.Post(P, "store/list", StoreList);
            r.Post(P, "config/push/mobile", PushMobile);
            r.Post(P, "log/upload/file", UploadFileLog);
            r.Post(P, "store/quickstart", QuickStart);
            r.Post(P, "get_config", c => Reply.Ok(c.Fill(c.Data.Map("client_config"))));
            r.Post(P, "store/detail", StoreDetail);
            r.Post(P, "ip/timedata", IpTimeData);
            r.Post(P, "ip/bindlocal", BindLocalIp);
            r.Post(P, "store/savecookie", SaveCookie);
            r.Post(P, "store/deletecookie", DeleteCookie);
            r.Post(P, "favorite", Favorite);
            r.Post(P, "favorite/batch/update", FavoriteBatchUpdate);
            r.Post(P, "favorite/batch/delete", FavoriteBatchDelete);
            r.Post(P, "favorite/list", FavoriteList);
            r.Post(P, "blacklistandwhitelist", BlackAndWhiteList);
            r.Get(P, "exeblacklist", c => Reply.Ok(c.Data.List("exe_blacklist")));
            r.Post(P, "store", StoreAction);
            r.Post(P, "profile", Profile);
            r.Post(P, "store/log/startup", c => StoreLog(c, "startup"));
            r.Post(P, "store/log/shutdown", c => StoreLog(c, "shutdown"));
            r.Get(P, "opensslcert", SslCert);
            r.Post(P, "store/proxy/v2ray", V2RayConfig);
            r.MapRaw("GET", "/" + P + "/profile/download/{store_id}", http => ProfileDownload(r, http));
        }

        private static JObject Register(Call c)
        {
            string companyName = c.Str("company_name");
            string username = c.Str("username");
            string password = c.Str("password");
            if (string.IsNullOrEmpty(companyName) || string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                return Reply.Fail(Ret.Failed, "company_name, username and password are required");
            }
            if (c.Data.Find("accounts", "username", username) != null)
            {
                return Reply.Fail(Ret.AccountExists, "the account already exists");
            }
            string companyId = c.Data.NextId("companies", "company_id", 1);
            string userId = c.Data.NextId("accounts", "user_id", 1001);
            c.Data.List("companies").Add(new JObject
            {
                ["company_id"] = companyId,
                ["company_name"] = companyName,
                ["erp_mode"] = "0",
                ["is_blacklist_whitelist"] = 1,
                ["check_ip_rules"] = new JObject { ["url_list"] = new JArray() },
                ["blacklist"] = new JArray(),
                ["except_list"] = new JArray(),
                ["whitelist"] = new JArray(),
                ["plugins"] = new JArray(),
                ["messages"] = new JArray(),
                ["access_rule"] = new JObject(),
                ["push"] = new JObject
                {
                    ["register_config"] = new JObject { ["TAG"] = new JArray("company_" + companyId) },
                    ["push_message_info_list"] = new JArray()
                },
                ["sip"] = new JObject { ["lines"] = new JArray() }
            });
            c.Data.List("accounts").Add(new JObject
            {
                ["user_id"] = userId,
                ["username"] = username,
                ["password"] = password,
                ["company_id"] = companyId,
                ["name"] = username,
                ["permission"] = new JArray("ACCT_MANAGE", "ACCT_CLEAR_CACHE"),
                ["all_stores"] = true,
                ["store_ids"] = new JArray()
            });
            c.Changed = true;
            return Reply.Ok(new JObject { ["company_id"] = companyId, ["user_id"] = userId });
        }

        /// <summary>
        /// Checks the password and opens a session for the user on the requesting machine (one per
        /// user and machine; a new login replaces it). The reply carries the user, the company and
        /// the session's tokens and keys.
        /// </summary>
        private static JObject Login(Call c)
        {
            JObject account = c.Data.Find("accounts", "username", c.Str("username"));
            if (account == null || (string)account["password"] != (c.Str("password") ?? ""))
            {
                return Reply.Fail(Ret.WrongPassword, "wrong account or password");
            }
            string userId = (string)account["user_id"];
            JObject company = c.Data.Company((string)account["company_id"]) ?? new JObject();
            JArray sessions = c.Data.List("sessions");
            Sessions.Find(c.Data, userId, c.Machine)?.Remove();
            var session = new JObject
            {
                ["user_id"] = userId,
                ["company_id"] = account["company_id"],
                ["machine"] = c.Machine,
                ["token_machine_string"] = c.Str("token_machine_string"),
                ["erp_mode"] = c.Str("erp_mode") ?? (string)company["erp_mode"] ?? "0",
                ["oauth_string"] = Call.NewToken(32),
                ["user_token"] = Call.NewToken(32),
                ["app_token"] = Call.NewToken(32),
                ["sip_key"] = Call.NewToken(16),
                ["profile_crypt_key"] = Call.NewToken(16),
                ["profile_crypt_iv"] = Call.NewToken(16),
                ["login_time"] = DataStore.Now(),
                ["active_time"] = c.Str("active_time"),
                ["last_heartbeat"] = null
            };
            sessions.Add(session);
            c.Changed = true;

            return Reply.Ok(new JObject
            {
                ["user_id"] = userId,
                ["user_name"] = account["name"],
                ["company_id"] = account["company_id"],
                ["company_name"] = company["company_name"],
                ["erp_mode"] = session["erp_mode"],
                ["permission"] = account["permission"]?.DeepClone() ?? new JArray(),
                ["is_blacklist_whitelist"] = company["is_blacklist_whitelist"] ?? 1,
                ["check_ip_rules"] = company["check_ip_rules"]?.DeepClone() ?? new JObject { ["url_list"] = new JArray() },
                ["oauth_string"] = session["oauth_string"],
                ["user_token"] = session["user_token"],
                ["app_token"] = session["app_token"],
                ["sip_key"] = session["sip_key"],
                ["profile_url"] = c.ServerBase + "/" + P + "/profile/download/${store_id}?token=" + session["user_token"],
                ["profile_crypt_key"] = session["profile_crypt_key"],
                ["profile_crypt_iv"] = session["profile_crypt_iv"]
            });
        }

        /// <summary>Ends the session of the body's user_id on this machine, or every session of this machine.</summary>
        private static JObject Logout(Call c)
        {
            string userId = c.Str("user_id");
            var ended = c.Data.List("sessions").OfType<JObject>()
                .Where(s => (string)s["machine"] == c.Machine && (string.IsNullOrEmpty(userId) || (string)s["user_id"] == userId))
                .ToList();
            foreach (JObject session in ended)
            {
                session.Remove();
            }
            c.Changed = ended.Count > 0;
            return Reply.Ok(null, ended.Count > 0 ? "" : "no session to end");
        }

        /// <summary>A store as lists show it: everything but the proxy.</summary>
        private static JObject Summary(JObject store)
        {
            var copy = (JObject)store.DeepClone();
            copy.Remove("proxy");
            copy.Remove("plugins");
            return copy;
        }

        private static JObject StoreList(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            var list = new JArray(c.Data.List("stores").OfType<JObject>().Where(s => DataStore.CanSee(account, s)).Select(Summary));
            return Reply.Ok(list);
        }

        /// <summary>
        /// The company's push config for the last signed-in user (company_id and user_id of the
        /// body), with the push account set to the user.
        /// </summary>
        private static JObject PushMobile(Call c)
        {
            JObject account = c.Data.Account(c.Str("user_id"));
            if (account == null || (string)account["company_id"] != c.Str("company_id"))
            {
                return Reply.Fail(Ret.NoRight, "no such user in the company");
            }
            JObject company = c.Data.Company((string)account["company_id"]);
            var push = (JObject)(company?["push"]?.DeepClone() ?? new JObject());
            if (!(push["register_config"] is JObject register))
            {
                register = new JObject();
                push["register_config"] = register;
            }
            register["ACCOUNT"] = (string)account["push_account"] ?? (string)account["user_id"];
            return Reply.Ok(push);
        }

        /// <summary>
        /// Keeps a log upload: the record, and the file's content when the path names a file
        /// readable here (the client runs on this machine).
        /// </summary>
        private static JObject UploadFileLog(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            string filePath = c.Str("file_path");
            var upload = new JObject
            {
                ["company_id"] = account["company_id"],
                ["user_id"] = account["user_id"],
                ["store_id"] = c.Str("store_id"),
                ["file_path"] = filePath,
                ["time"] = DataStore.Now(),
                ["content"] = null
            };
            byte[] content = !string.IsNullOrEmpty(filePath) && File.Exists(filePath) ? File.ReadAllBytes(filePath) : null;
            if (content != null)
            {
                upload["content"] = Convert.ToBase64String(content);
            }
            c.Data.List("log_uploads").Add(upload);
            c.Changed = true;
            return Reply.Ok(new JObject { ["size"] = content?.Length ?? 0 });
        }

        /// <summary>One page (page from 1, limit per page) of the user's stores whose name holds filterKey; store_id picks one store.</summary>
        private static JObject QuickStart(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            string filterKey = c.Str("filterKey");
            string storeId = c.Str("store_id");
            int page = Math.Max(1, c.Body.Value<int?>("page") ?? 1);
            int limit = Math.Max(1, c.Body.Value<int?>("limit") ?? 20);
            var stores = c.Data.List("stores").OfType<JObject>()
                .Where(s => DataStore.CanSee(account, s))
                .Where(s => string.IsNullOrEmpty(storeId) || (string)s["store_id"] == storeId)
                .Where(s => string.IsNullOrEmpty(filterKey) || ((string)s["store_name"] ?? "").Contains(filterKey, StringComparison.OrdinalIgnoreCase))
                .Skip((page - 1) * limit).Take(limit)
                .Select(Summary);
            return Reply.Ok(new JArray(stores));
        }

        private static JObject StoreDetail(Call c)
        {
            if (!c.SignedIn(out JObject account, out JObject session, out JObject error))
            {
                return error;
            }
            string token = c.Str("user_token");
            if (!string.IsNullOrEmpty(token) && token != (string)session["user_token"])
            {
                return Reply.Fail(Ret.NotSignedIn, "the user token is not the session's");
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            return store == null ? error : Reply.Ok(store.DeepClone());
        }

        /// <summary>The local IP bound to the proxy (ip/bindlocal), null when none is.</summary>
        private static JObject IpTimeData(Call c)
        {
            string proxyId = c.Str("proxy_id");
            JObject bound = c.Data.List("bound_ips").OfType<JObject>().LastOrDefault(b => (string)b["proxy_id"] == proxyId);
            return Reply.Ok(bound?.DeepClone());
        }

        private static JObject BindLocalIp(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return error;
            }
            JArray bound = c.Data.List("bound_ips");
            string proxyId = c.Str("proxy_id");
            bound.OfType<JObject>().FirstOrDefault(b => (string)b["proxy_id"] == proxyId && (string)b["store_id"] == (string)store["store_id"])?.Remove();
            var binding = new JObject
            {
                ["store_id"] = store["store_id"],
                ["proxy_id"] = proxyId,
                ["local_ip"] = c.Str("local_ip"),
                ["country"] = c.Str("country"),
                ["timezone"] = c.Str("timezone"),
                ["gmt"] = c.Str("gmt"),
                ["user_id"] = account["user_id"],
                ["bind_time"] = DataStore.Now()
            };
            bound.Add(binding);
            c.Changed = true;
            return Reply.Ok(binding.DeepClone());
        }

        private static JObject SaveCookie(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "id", out error);
            if (store == null)
            {
                return error;
            }
            c.Data.Map("cookies")[(string)store["store_id"]] = new JObject
            {
                ["cookie"] = c.Str("cookie"),
                ["env_id"] = c.Str("env_id"),
                ["is_cover"] = c.Body.Value<int?>("is_cover") ?? 0,
                ["user_id"] = account["user_id"],
                ["update_time"] = DataStore.Now()
            };
            c.Changed = true;
            return Reply.Ok();
        }

        /// <summary>Forgets the store's cookies and its profile.</summary>
        private static JObject DeleteCookie(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return error;
            }
            c.Data.Map("cookies").Remove((string)store["store_id"]);
            c.Data.Map("profiles").Remove((string)store["store_id"]);
            c.Changed = true;
            return Reply.Ok();
        }

        /// <summary>The favorites of a store the signed-in user may see (kept per store).</summary>
        private static JArray Favorites(Call c, out JObject error)
        {
            if (!c.SignedIn(out JObject account, out _, out error))
            {
                return null;
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return null;
            }
            JObject all = c.Data.Map("favorites");
            if (!(all[(string)store["store_id"]] is JArray list))
            {
                list = new JArray();
                all[(string)store["store_id"]] = list;
            }
            return list;
        }

        /// <summary>Adds the entries without an id (giving each a new one) and updates those with a known id.</summary>
        private static void Upsert(Call c, JArray list, JArray urls)
        {
            foreach (JObject item in (urls ?? new JArray()).OfType<JObject>())
            {
                string id = (string)item["id"];
                JObject existing = string.IsNullOrEmpty(id) ? null : list.OfType<JObject>().FirstOrDefault(f => (string)f["id"] == id);
                if (existing != null)
                {
                    existing.Merge(item);
                }
                else
                {
                    var added = (JObject)item.DeepClone();
                    added["id"] = string.IsNullOrEmpty(id) ? c.Data.NextCounter("favorite_id") : id;
                    list.Add(added);
                }
            }
        }

        private static void Delete(JArray list, JArray ids)
        {
            var remove = (ids ?? new JArray()).Select(id => (string)id).ToHashSet();
            foreach (JObject item in list.OfType<JObject>().Where(f => remove.Contains((string)f["id"])).ToList())
            {
                item.Remove();
            }
        }

        /// <summary>action cover_update replaces the store's favorites with urls; batch_delete removes favorite_ids.</summary>
        private static JObject Favorite(Call c)
        {
            JArray list = Favorites(c, out JObject error);
            if (list == null)
            {
                return error;
            }
            switch (c.Str("action"))
            {
                case "cover_update":
                    list.RemoveAll();
                    Upsert(c, list, c.Body["urls"] as JArray);
                    break;
                case "batch_delete":
                    Delete(list, c.Body["favorite_ids"] as JArray);
                    break;
                default:
                    return Reply.Fail(Ret.Failed, "unknown action");
            }
            c.Changed = true;
            return Reply.Ok(list.DeepClone());
        }

        private static JObject FavoriteBatchUpdate(Call c)
        {
            JArray list = Favorites(c, out JObject error);
            if (list == null)
            {
                return error;
            }
            Upsert(c, list, c.Body["urls"] as JArray);
            c.Changed = true;
            return Reply.Ok(list.DeepClone());
        }

        private static JObject FavoriteBatchDelete(Call c)
        {
            JArray list = Favorites(c, out JObject error);
            if (list == null)
            {
                return error;
            }
            Delete(list, c.Body["favorite_ids"] as JArray);
            c.Changed = true;
            return Reply.Ok(list.DeepClone());
        }

        private static JObject FavoriteList(Call c)
        {
            JArray list = Favorites(c, out JObject error);
            return list == null ? error : Reply.Ok(list.DeepClone());
        }

        /// <summary>
        /// action "1": the company's blacklisted hosts in data and its exceptions in except_data;
        /// action "2": the white-listed domains.
        /// </summary>
        private static JObject BlackAndWhiteList(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject company = c.Data.Company((string)account["company_id"]) ?? new JObject();
            switch (c.Str("action"))
            {
                case "1":
                    JObject reply = Reply.Ok(company["blacklist"]?.DeepClone() ?? new JArray());
                    reply["except_data"] = company["except_list"]?.DeepClone() ?? new JArray();
                    return reply;
                case "2":
                    var domains = (company["whitelist"] as JArray ?? new JArray()).OfType<JObject>().Select(w => (string)w["domain"]);
                    return Reply.Ok(new JArray(domains));
                default:
                    return Reply.Fail(Ret.Failed, "unknown action");
            }
        }

        /// <summary>action getstoresenv: the store's saved cookies and whether a profile is kept.</summary>
        private static JObject StoreAction(Call c)
        {
            if (c.Str("action") != "getstoresenv")
            {
                return Reply.Fail(Ret.Failed, "unknown action");
            }
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "store_id", out error);
            if (store == null)
            {
                return error;
            }
            string storeId = (string)store["store_id"];
            var cookie = c.Data.Map("cookies")[storeId] as JObject;
            var profile = c.Data.Map("profiles")[storeId] as JObject;
            return Reply.Ok(new JObject
            {
                ["store_id"] = storeId,
                ["cookie"] = cookie?["cookie"],
                ["cookie_env_id"] = cookie?["env_id"],
                ["cookie_update_time"] = cookie?["update_time"],
                ["has_profile"] = profile != null,
                ["profile_env_id"] = profile?["env_id"],
                ["profile_update_time"] = profile?["update_time"]
            });
        }

        /// <summary>action put keeps the store's profile (base64 zip in file); action get returns it in body ("" when none).</summary>
        private static JObject Profile(Call c)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            JObject store = c.VisibleStore(account, "id", out error);
            if (store == null)
            {
                return error;
            }
            string storeId = (string)store["store_id"];
            switch (c.Str("action"))
            {
                case "put":
                    c.Data.Map("profiles")[storeId] = new JObject
                    {
                        ["file"] = c.Str("file"),
                        ["env_id"] = c.Str("env_id"),
                        ["user_id"] = account["user_id"],
                        ["update_time"] = DataStore.Now()
                    };
                    c.Changed = true;
                    return Reply.Ok();
                case "get":
                    JObject reply = Reply.Ok();
                    reply["body"] = (string)(c.Data.Map("profiles")[storeId] as JObject)?["file"] ?? "";
                    return reply;
                default:
                    return Reply.Fail(Ret.Failed, "unknown action");
            }
        }

        private static JObject StoreLog(Call c, string type)
        {
            if (!c.SignedIn(out JObject account, out _, out JObject error))
            {
                return error;
            }
            var log = (JObject)c.Body.DeepClone();
            log["type"] = type;
            log["time"] = DataStore.Now();
            c.Data.List("store_logs").Add(log);
            c.Changed = true;
            return Reply.Ok();
        }

        /// <summary>The certificate of the gateway: the proxy with proxy_id, or with that ip when proxy_id is 0.</summary>
        private static JObject SslCert(Call c)
        {
            string ip = c.Query("ip");
            string proxyId = c.Query("proxy_id");
            JObject proxy = c.Data.List("stores").OfType<JObject>()
                .Select(s => s["proxy"] as JObject)
                .Where(p => p != null && !string.IsNullOrEmpty((string)p["ssl_cert"]))
                .FirstOrDefault(p => proxyId == "0" || string.IsNullOrEmpty(proxyId) ? (string)p["ip"] == ip : (string)p["proxy_id"] == proxyId);
            if (proxy == null)
            {
                return Reply.Fail(Ret.Failed, "no certificate for this gateway");
            }
            return Reply.Ok(new JObject { ["ip"] = proxy["ip"], ["proxy_id"] = proxy["proxy_id"], ["cert"] = proxy["ssl_cert"] });
        }

        private static JObject V2RayConfig(Call c)
        {
            if (!c.CompanySignedIn(out JObject error))
            {
                return error;
            }
            JObject store = c.Data.Store(c.Str("store_id"));
            if (store == null || (string)store["company_id"] != c.Str("company_id"))
            {
                return Reply.Fail(Ret.NoRight, "no such store in the company");
            }
            JToken config = store["proxy"]?["v2ray"];
            return config == null ? Reply.Fail(Ret.Failed, "the store's proxy has no v2ray config") : Reply.Ok(config.DeepClone());
        }

        /// <summary>
        /// The direct profile download: the stored profile zip, AES-128-CBC/PKCS7 with the
        /// session's profile_crypt_key and profile_crypt_iv, as base64 text; 404 when the store
        /// has no profile.
        /// </summary>
        private static Task<IResult> ProfileDownload(Router r, HttpContext http)
        {
            lock (r.Data.Sync)
            {
                string token = http.Request.Query["token"].ToString();
                JObject session = r.Data.List("sessions").OfType<JObject>().FirstOrDefault(s => !string.IsNullOrEmpty(token) && (string)s["user_token"] == token);
                if (session == null)
                {
                    return Task.FromResult(Results.StatusCode(401));
                }
                JObject store = r.Data.Store(http.Request.RouteValues["store_id"]?.ToString());
                if (!DataStore.CanSee(r.Data.Account((string)session["user_id"]), store))
                {
                    return Task.FromResult(Results.StatusCode(403));
                }
                string file = (string)(r.Data.Map("profiles")[(string)store["store_id"]] as JObject)?["file"];
                if (string.IsNullOrEmpty(file))
                {
                    return Task.FromResult(Results.NotFound());
                }
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = Encoding.UTF8.GetBytes((string)session["profile_crypt_key"]);
                    aes.IV = Encoding.UTF8.GetBytes((string)session["profile_crypt_iv"]);
                    byte[] zip = Convert.FromBase64String(file);
                    byte[] sealedZip = aes.CreateEncryptor().TransformFinalBlock(zip, 0, zip.Length);
                    return Task.FromResult(Results.Text(Convert.ToBase64String(sealedZip), "text/plain"));
                }
            }
        }
    }
}
