/*
 * Static client for one server API: each public method builds a parameter dictionary, usually with
 * the current user's company and user IDs and the language, and sends it through HttpPost or
 * HttpGet to HttpRequestHelpers.Request with the shared HttpEncipher decorator. Platforms, the exe
 * blacklist, the black and white lists and quick-start store pages are kept in static dictionaries
 * keyed by a cache name. Each cache name gets its own lock object from GetCacheLock, and a short
 * lock on the dictionary itself guards each read and write. OnLogin must run before ProfileGetS3
 * can fetch and decrypt a profile. Clear wipes those login values and the caches, while
 * ClearCache(true) also re-fetches the lists on background tasks.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BuglyAgentAll;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using SuperBrowserShared.Model;
using SuperBrowserShared.Native;
using SuperBrowserShared.Config;
using SuperBrowserShared.Network.Base;

namespace SuperBrowserShared.Network
{
    public class SSOSServerAPI : BaseServerAPI
    {
        private static readonly string TAG = "SSOSServerAPI";
        /// <summary>
        /// Maps cache names such as "platforms", "exeblacklist" or
        /// "blacklistandwhitelist_{type}_{site}" to raw response JSON. Only responses whose "ret"
        /// reads as "0" are stored. The dictionary is also the lock for every read and write of it.
        /// </summary>
        private static readonly Dictionary<string, string> sPacketCache = new Dictionary<string, string>();
        /// <summary>
        /// Raw quick-start store responses keyed by page, limit, filter, store and user, as built
        /// in GetSimpleStoreList; a refresh request empties it entirely.
        /// </summary>
        private static readonly Dictionary<string, string> sSimpleStoreCache = new Dictionary<string, string>();
        /// <summary>
        /// One lock object per cache name, created on first use and never removed. Holding it
        /// across the network call makes concurrent callers for the same name wait for one fetch
        /// and then hit the cache, while different names proceed in parallel.
        /// </summary>
        private static readonly Dictionary<string, object> sCacheLock = new Dictionary<string, object>();

        /// <summary>
        /// Template URL for the profile download; ProfileGetS3 replaces "${store_id}" in it. Set by
        /// OnLogin, cleared by Clear.
        /// </summary>
        private static string profileUrl; 
        /// <summary>
        /// The IV and key strings are turned into bytes with UTF-8 by AESDecryptProfileGetS3, so
        /// their lengths in bytes must suit AES or decryption falls back to its failure value.
        /// </summary>
        private static string profileCryptIV;
        private static string profileCryptKey;
        /// <summary>
        /// Request key of the login call, kept only so Clear can delete that cached response from
        /// HttpEncipher.
        /// </summary>
        private static string loginRequestKey;

        public static string URL
        {
            get
            {
                // Looked up again on every access, so a change in ServerApiConfig affects later
                // requests; HttpEncipher reads the base URL through this property.
                return ServerApiConfig.GetServerAPIUrl("SSOS", false);
            }
        }

        /// <summary>
        /// Copies the profile settings from a login response. A missing field becomes null via
        /// Value&lt;string&gt;, and ProfileGetS3 then returns null without sending a request.
        /// </summary>
        public static void OnLogin(JObject result, string requestKey)
        {
            loginRequestKey = requestKey;
            profileUrl = result.Value<string>("profile_url");
            profileCryptIV = result.Value<string>("profile_crypt_iv");
            profileCryptKey = result.Value<string>("profile_crypt_key");
        }

        /// <summary>
        /// Empties both response caches, each under its own dictionary lock. The per-name locks are
        /// not taken, so a fetch already running can store its result again right after the clear.
        /// </summary>
        public static void ClearCache(bool refreshData)
        {
            lock (sPacketCache)
            {
                sPacketCache.Clear();
            }

            lock (sSimpleStoreCache)
            {
                sSimpleStoreCache.Clear();
            }

            // Each fetch runs on its own task, so they proceed concurrently and the caller does
            // not wait. With the caches just emptied, each goes to the network and refills its
            // entry if the server answers with ret "0".
            if (refreshData)
            {
                TaskHelpers.Run(() =>
                {
                    SSOSServerAPI.GetPlatformst();
                });

                TaskHelpers.Run(() =>
                {
                    // 运行exe黑名单
                    SSOSServerAPI.GetExeBlackList();
                });

                TaskHelpers.Run(() =>
                {
                    SSOSServerAPI.GetBlackListAndWhiteList(typeId: "1", site: "0");
                });

                // The type "2" list, the one AddWhiteList and ContainsWhiteList read, is refreshed
                // only when UserModel.IsBlacklistWhitelist equals 2.
                if (UserModel.IsBlacklistWhitelist == 2)
                {
                    TaskHelpers.Run(() =>
                    {
                        GetBlackListAndWhiteList(typeId: "2", site: "0");
                    });
                }
            }
        }

        /// <summary>
        /// Clears the caches without refetching, then drops the cached login response before
        /// forgetting its key, since the key is needed to find it. The profile fields are reset
        /// last, so ProfileGetS3 returns null until the next OnLogin.
        /// </summary>
        public static void Clear()
        {
            ClearCache(refreshData: false);
            if (!string.IsNullOrEmpty(loginRequestKey))
            {
                HttpEncipher.DeleteResponseCache(loginRequestKey);
                loginRequestKey = null;
            }
            profileUrl = null;
            profileCryptIV = null;
            profileCryptKey = null;
        }

        /// <summary>
        /// 公司注册
        /// </summary>
        /// <param name="data">商户注册的所有字段</param>
        /// <param name="statusCode">http状态码</param>
        /// <returns>注册接口返回包</returns>
        public static string CompanyRegister(JObject data, out string statusCode)
        {
            // Every top-level field of data is copied as text, so nested objects or arrays are
            // sent as JSON strings, and "url_path" itself stays in the body. "language" is
            // assigned afterwards with the indexer and overrides any value in data.
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            foreach (var item in data)
            {
                paramJson.Add(item.Key, item.Value.ToString());
            }

            paramJson["language"] = Language;

            // The endpoint path can be chosen by a "url_path" field in data; without it the
            // request goes to "register".
            string url_path = data?.Value<string>("url_path") ?? "register";

            string requestKey;
            return HttpPost(url_path, paramJson, out statusCode, out requestKey);
        }

        private static string GetBrowserMachineStr()
        {
            return CommonNativeIMP.SysInfoHelper.GetBrowserMachineCode();
        }

        /// <summary>
        /// Returns the HMAC-SHA256 of the UTF-8 text as lowercase hex: the 32-byte digest becomes a
        /// 64-character string. Key and text are both encoded as UTF-8.
        /// </summary>
        public static string HMACComputeHash(string txt)
        {
            string key = "YOUR_HMAC_KEY";

            using (HMAC hmac256 = HMAC.Create("HmacSHA256"))
            {
                hmac256.Key = System.Text.Encoding.UTF8.GetBytes(key);
                hmac256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(txt));
                return BytesTohexString(hmac256.Hash);
            }
        }

        /// <summary>
        /// Convert.ToString(b, 16) drops leading zeros, so a one-digit result gets a "0" in front:
        /// 0x0A gives "a" and then "0a", while 0xFF gives "ff". Null or empty input yields an empty
        /// string.
        /// </summary>
        private static string BytesTohexString(byte[] bytes)
        {
            //判断是否为空
            if (bytes == null || bytes.Length < 1)
            {
                return string.Empty ;
            }
            int length = bytes.Length;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                string str = Convert.ToString(bytes[i], 16).ToLower();
                builder.Append(str.Length == 1 ? "0" + str : str);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Starts with the machine string and then adds each field of data as text. Add throws if
        /// data also has a "token_machine_string" field. The four values set afterwards with the
        /// indexer override data, and because erp_mode is set here HttpPost does not apply its
        /// default. This is the only request that passes false for notProxy.
        /// </summary>
        public static string CompanyLogin(JObject data, string erpMode, out string statusCode, out string requestKey)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object> { { "token_machine_string", GetBrowserMachineStr() } };
            foreach (var item in data)
            {
                paramJson.Add(item.Key, item.Value.ToString());
            }
            paramJson["language"] = Language;
            paramJson["erp_mode"] = erpMode;
            // Local time with one fractional digit, i.e. tenths of a second.
            paramJson["active_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.f");
            paramJson["public_properties"] = SuperBrowserShared.Native.NativeIMP.AnalysisHelper.GetSensorSuperProperties();

            // As in CompanyRegister, "url_path" in data may redirect the call, otherwise "login";
            // requestKey is handed back so the caller can keep it.
            string url_path = data?.Value<string>("url_path") ?? "login";
            return HttpPost(url_path, paramJson, out statusCode, out requestKey, false);
        }

        /// <summary>
        /// Same pattern as CompanyRegister: every field of data copied as text, language
        /// overridden, and the path taken from "url_path" or defaulting to "logout".
        /// </summary>
        public static string CompanyLogout(JObject data, out string statusCode)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            foreach (var item in data)
            {
                paramJson.Add(item.Key, item.Value.ToString());
            }

            paramJson["language"] = Language;

            string url_path = data?.Value<string>("url_path") ?? "logout";

            string requestKey;
            return HttpPost(url_path, paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// Cached GET of the platform list. The outer per-name lock is held during the network
        /// call, so concurrent callers wait and then return the cached text. The inner dictionary
        /// lock is held only for brief checks. A response that fails to parse or has a ret other
        /// than "0" is returned but not cached, so the next call tries again.
        /// </summary>
        public static string GetPlatformst()
        {
            string rspPacket = "";

            string cacheName = "platforms";
            lock (GetCacheLock(cacheName))
            {
                lock (sPacketCache)
                {
                    if (sPacketCache.ContainsKey(cacheName))
                    {
                        return sPacketCache[cacheName];
                    }
                }

                // The header is sent so that the request layer fetches from the network rather
                // than answering from a local response cache.
                string[][] headers = new[] { new[] { "Local-Cache-Control", "2" } };//强制从网络获取
                string statusCode, requestKey;
                rspPacket = HttpGet("platforms", out statusCode, out requestKey, true, headers);
                try
                {
                    JObject packetJObject = JsonConvert.DeserializeObject(rspPacket) as JObject;
                    string ret = packetJObject?.Value<string>("ret");
                    if (string.Equals(ret, "0"))
                    {
                        lock (sPacketCache)
                        {
                            // The entry is removed before Add, because Add throws on an existing
                            // key.
                            if (sPacketCache.ContainsKey(cacheName))
                            {
                                sPacketCache.Remove(cacheName);
                            }

                            sPacketCache.Add(cacheName, rspPacket);
                        }
                    }
                }
                catch (System.Exception) { }
            }

            return rspPacket;
        }

        /// <summary>
        /// Lists the stores of the given company and user. The caller picks the IDs instead of
        /// reading UserModel, and statusCode is passed back.
        /// </summary>
        public static string GetStoreList(string companyId, string userId, out string statusCode)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", companyId},
                {"user_id", userId},
                {"language", Language}
            };

            string requestKey;
            return HttpPost("store/list", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// Uses the Last* IDs from UserModel rather than CompanyId and UserId, and marks the
        /// request with "special_key".
        /// </summary>
        public static string GetPushMobile(out string statusCode)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", UserModel.LastCompanyId},
                {"user_id", UserModel.LastUserId},
                {"language", Language},
            };

            paramJson.Add("special_key", true);

            string requestKey;
            return HttpPost("config/push/mobile", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// Only the path string is sent in the JSON body; no file content is read here. The user
        /// token goes as "oauth_string".
        /// </summary>
        public static string UploadFileLog(string browserId, string filePath, out string statusCode)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", UserModel.CompanyId},
                {"user_id", UserModel.UserId},
                {"store_id", browserId},
                {"file_path", filePath },
                {"oauth_string", UserModel.BrowserUserToken},
            };

            string requestKey;
            return HttpPost("log/upload/file", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// Example key: page 1, limit 20, filter "abc", store "7", user "42" give
        /// "GetSimpleStoreList1_20_abc_7_42"; a null filter adds nothing between the underscores.
        /// An isRefresh of 1 empties the whole cache, every page and user, and forces a fetch. Null
        /// or any other value reads the cache first.
        /// </summary>
        public static JObject GetSimpleStoreList(int page, int limit, string filterKey, string browserId, int? isRefresh)
        {
            string cacheName = "GetSimpleStoreList" + page + "_" + limit + "_" + filterKey + "_" + browserId + "_" + UserModel.UserId;
            lock (GetCacheLock(cacheName))
            {
                string rspPacket = null;
                lock (sSimpleStoreCache)
                {
                    if (isRefresh == 1)
                    {
                        sSimpleStoreCache.Clear();
                    }
                    else
                    {
                        if (sSimpleStoreCache.ContainsKey(cacheName))
                        {
                            rspPacket = sSimpleStoreCache[cacheName];
                        }
                    }
                }

                if (rspPacket == null)
                {
                    IDictionary<string, object> paramJson = new Dictionary<string, object>
                    {
                        {"company_id", UserModel.CompanyId},
                        {"user_id", UserModel.UserId},
                        {"store_id", browserId},
                        {"filterKey", filterKey},
                        {"page", page},
                        {"limit", limit},
                        {"language", Language}
                    };

                    string statusCode, requestKey;
                    rspPacket = HttpPost("store/quickstart", paramJson, out statusCode, out requestKey);
                }

                // Cached and fresh text are parsed alike, and here "ret" is read as an int, while
                // the other cached lookups compare it as the string "0".
                JObject packetJObject = JObject.Parse(rspPacket);
                if (packetJObject != null && packetJObject.Value<int>("ret") == 0)
                {
                    // 缓存
                    lock (sSimpleStoreCache)
                    {
                        // The indexer overwrites, so a cache hit is simply stored again with the
                        // same text.
                        sSimpleStoreCache[cacheName] = rspPacket;
                    }
                }

                // 构造 data
                return new JObject
                {
                    ["list"] = packetJObject?.Value<JArray>("data"),
                    ["ret"] = packetJObject?.Value<int>("ret"),
                    ["msg"] = packetJObject?.Value<string>("msg"),
                };
            }
        }

        // 获取Agent配置
        public static string GetClientConfig(out string statusCode)
        {
            // The body is only "special_key" plus the erp_mode that HttpPost adds.
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("special_key", true);
            string requestKey;
            return HttpPost("get_config", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 获取店铺详情
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="userId"></param>
        /// <param name="storeId"></param>
        /// <param name="browserTag"></param>
        /// <returns></returns>
        public static string GetStoreDetial(string companyId, string userId, string storeId, string browserTag)
        {
            // Sends the user's browser token with the store and tag. The HTTP status code is
            // discarded, so callers see only the body.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", companyId},
                {"user_id", userId},
                {"store_id", storeId},
                {"user_token", UserModel.BrowserUserToken},
                {"browser_tag", browserTag},
                {"language", Language}
            };

            string requestKey, statusCode;
            return HttpPost("store/detail", paramJson, out statusCode, out requestKey);
        }

        // 获取Local-IP显示数据
        public static string GetLocalIpInfo(string proxyId, string localIpMap)
        {
            // Sends the proxy and the local IP map as given, with no user IDs; the status code is
            // discarded.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"proxy_id", proxyId},
                {"local_ip_map", localIpMap},
                {"language", Language}
            };

            string requestKey, statusCode;
            return HttpPost("ip/timedata", paramJson, out statusCode, out requestKey);
        }

        // Local-IP 绑定
        public static string BindLocalIP(string storeId, string proxyId, string localIp, string country, string timezone, string gmt)
        {
            // Binds a local IP with its country, timezone and gmt values to a store for the
            // current company and user; the status code is discarded.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"proxy_id", proxyId},
                {"local_ip", localIp},
                {"company_id", UserModel.CompanyId},
                {"user_id", UserModel.UserId},
                {"store_id", storeId},
                {"country", country},
                {"timezone", timezone},
                {"gmt", gmt},
                {"language", Language}
            };

            string requestKey, statusCode;
            return HttpPost("ip/bindlocal", paramJson, out statusCode, out requestKey);
        }


        /// <summary>
        /// 上传 cookie
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="env_id"></param>
        /// <param name="cookies"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        public static string UploadCookie(string storeId, string env_id, string cookies, bool force)
        {
            // The store ID goes under "id", and force becomes "is_cover" 1 or 0. No language field
            // is sent.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", UserModel.CompanyId},
                {"user_id", UserModel.UserId},
                {"id", storeId},
                {"cookie", cookies},
                {"env_id", env_id},
                {"is_cover", force ? 1 : 0 }
            };

            string requestKey, statusCode;
            return HttpPost("store/savecookie", paramJson, out statusCode, out requestKey);
        }

        public static string DeleteCookieProfile(string companyId, string userId, string storeId, out string statusCode)
        {
            // IDs come from the caller rather than UserModel, and the status code is returned.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"company_id", companyId},
                {"user_id", userId },
                {"store_id", storeId },
                {"language", Language},
            };

            string requestKey;
            return HttpPost("store/deletecookie", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 覆盖更新收藏
        /// </summary>
        /// <param name="store_id"></param>
        /// <param name="updataList"></param>
        public static string FavoriteBatchUpdate(string store_id, List<JObject> updataList)
        {
            // This List<JObject> overload posts to the generic "favorite" path with action
            // "cover_update", and Json.NET writes the list as a JSON array of objects. The JArray
            // overload below uses its own path and sends no action.
            IDictionary<string, object> paramJson               = new Dictionary<string, object>();
            paramJson.Add("action",                             "cover_update");
            paramJson.Add("company_id",                         UserModel.CompanyId);
            paramJson.Add("user_id",                            UserModel.UserId);
            paramJson.Add("store_id",                           store_id);
            paramJson.Add("urls", updataList);
            paramJson.Add("language",                           Language);
            string requestKey,statusCode;
            return HttpPost("favorite", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 批量更新收藏
        /// </summary>
        /// <param name="store_id"></param>
        /// <param name="updataList"></param>
        public static string FavoriteBatchUpdate(string store_id, JArray updataList)
        {
            // Posts to "favorite/batch/update" with no action field; the JArray is embedded as-is
            // in the JSON body.
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("company_id", UserModel.CompanyId);
            paramJson.Add("user_id", UserModel.UserId);
            paramJson.Add("store_id", store_id);
            paramJson.Add("urls", updataList);
            paramJson.Add("language", Language);
            string requestKey, statusCode;
            return HttpPost("favorite/batch/update", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 批量删除收藏
        /// </summary>
        /// <param name="store_id"></param>
        /// <param name="ids"></param>
        public static string FavoriteBatchDelete(string store_id, JArray ids)
        {
            // Returns null without sending anything when there is nothing to delete, so callers
            // must allow for a null result.
            if (ids == null || ids.Count == 0) return null;
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("company_id",                             UserModel.CompanyId);
            paramJson.Add("user_id",                                UserModel.UserId);
            paramJson.Add("store_id",                               store_id);
            // This overload sends no action or language and uses its own path. The List<string>
            // overload instead posts action "batch_delete" to "favorite" and sends even an empty
            // list.
            paramJson.Add("favorite_ids", ids);
            string requestKey , statusCode;
            return HttpPost("favorite/batch/delete", paramJson, out statusCode, out requestKey);
        }
        /// <summary>
        /// 查询收藏
        /// </summary>
        /// <param name="store_id"></param>
        public static string FavoriteQuery(string store_id)
        {
            // Query by action "query" on the "favorite/list" path; the status code is discarded.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                { "action",                         "query"},
                { "company_id",                     UserModel.CompanyId},
                { "user_id",                        UserModel.UserId},
                { "store_id",                       store_id},
                {"language",                        Language}
            };
            string requestKey, statusCode;
            return HttpPost("favorite/list", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 批量删除收藏
        /// </summary>
        /// <param name="store_id"></param>    
        /// <param name="deleteIdList"></param>
        public static string FavoriteBatchDelete(string store_id, List<string> deleteIdList)
        {
            // Posts to "favorite" with action "batch_delete"; unlike the JArray overload it has no
            // empty-list check and includes the language.
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("action",                             "batch_delete");
            paramJson.Add("company_id",                         UserModel.CompanyId);
            paramJson.Add("user_id",                            UserModel.UserId);
            paramJson.Add("store_id",                           store_id);
            paramJson.Add("favorite_ids", deleteIdList);
            paramJson.Add("language",                           Language);
            string requestKey, statusCode;
            return HttpPost("favorite", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// Returns the same object for a given name on every call, creating it under the sCacheLock
        /// lock so two threads cannot create different objects for one name.
        /// </summary>
        protected static object GetCacheLock(string cacheKey)
        {
            lock (sCacheLock)
            {
                object result = null;
                if (sCacheLock.ContainsKey(cacheKey))
                {
                    result = sCacheLock[cacheKey];
                }
                else
                {
                    result = new object();
                    sCacheLock.Add(cacheKey, result);
                }

                return result;
            }
        }

        public static void AddWhiteList(string host)
        {
            try
            {
                // Same name GetBlackListAndWhiteList builds for type "2" and site "0".
                string cacheName = "blacklistandwhitelist_2_0";
                lock (GetCacheLock(cacheName))
                {
                    lock (sPacketCache)
                    {
                        // Only an entry that is already cached is changed. If the list has not
                        // been fetched, the host is not recorded, and a later fetch or ClearCache
                        // replaces any local additions. Nothing is sent to the server.
                        if (sPacketCache.ContainsKey(cacheName))
                        {
                            JObject result = JsonConvert.DeserializeObject(sPacketCache[cacheName]) as JObject;
                            JArray dataList = result.Value<JArray>("data");
                            foreach (var item in dataList)
                            {
                                // Exact, case-sensitive comparison with each array element's
                                // string form; a host already present is not added twice.
                                if (item.ToString() == host)
                                {
                                    return;
                                }
                            }

                            dataList.Add(host);

                            // The changed object is serialized back, so later readers of the cache
                            // see the added host.
                            sPacketCache[cacheName] = result.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static bool ContainsWhiteList(string host)
        {
            try
            {
                // Reads only the cached type "2", site "0" list and never fetches. It returns
                // false when nothing is cached, when no element matches exactly, or when reading
                // throws.
                string cacheName = "blacklistandwhitelist_2_0";
                lock (GetCacheLock(cacheName))
                {
                    lock (sPacketCache)
                    {
                        if (sPacketCache.ContainsKey(cacheName))
                        {
                            JObject result = JsonConvert.DeserializeObject(sPacketCache[cacheName]) as JObject;
                            JArray dataList = result.Value<JArray>("data");
                            foreach (var item in dataList)
                            {
                                if (item.ToString() == host)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Cached POST of a list chosen by typeId and site. Example: typeId "2", site "0" gives
        /// "blacklistandwhitelist_2_0". The parameter dictionary is built even when the cache
        /// answers. As in GetPlatformst, only ret "0" responses are stored.
        /// </summary>
        public static string GetBlackListAndWhiteList(string typeId, string site)
        {
            string rspPacket = "";

            string cacheName = string.Format("blacklistandwhitelist_{0}_{1}", typeId, site);

            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"action", typeId},
                {"site", site},
                {"company_id", UserModel.CompanyId},
                {"user_id", UserModel.UserId},
                {"language", Language}
            };

            lock (GetCacheLock(cacheName))
            {
                lock (sPacketCache)
                {
                    if (sPacketCache.ContainsKey(cacheName))
                    {
                        return sPacketCache[cacheName];
                    }
                }

                string[][] headers = new[] { new[] { "Local-Cache-Control", "2" } };//强制从网络获取
                string requestKey, statusCode;
                rspPacket = HttpPost("blacklistandwhitelist", paramJson, out statusCode, out requestKey, true, headers);
                try
                {
                    JObject packetJObject = JsonConvert.DeserializeObject(rspPacket) as JObject;
                    string ret = packetJObject?.Value<string>("ret");
                    if (string.Equals(ret, "0"))
                    {
                        lock (sPacketCache)
                        {
                            if (sPacketCache.ContainsKey(cacheName))
                            {
                                sPacketCache.Remove(cacheName);
                            }

                            sPacketCache.Add(cacheName, rspPacket);
                        }
                    }
                }
                catch (System.Exception) { }
            }

            return rspPacket;
        }

        /// <summary>
        /// Same cached-GET pattern as GetPlatformst, under the name "exeblacklist".
        /// </summary>
        public static string GetExeBlackList()
        {
            string rspPacket = "";

            string cacheName = "exeblacklist";
            lock (GetCacheLock(cacheName))
            {
                lock (sPacketCache)
                {
                    if (sPacketCache.ContainsKey(cacheName))
                    {
                        return sPacketCache[cacheName];
                    }
                }

                string[][] headers = new[] { new[] { "Local-Cache-Control", "2" } };//强制从网络获取
                string requestKey, statusCode;
                rspPacket = HttpGet("exeblacklist", out statusCode, out requestKey, true, headers);
                try
                {
                    JObject packetJObject = JsonConvert.DeserializeObject(rspPacket) as JObject;
                    string ret = packetJObject?.Value<string>("ret");
                    if (string.Equals(ret, "0"))
                    {
                        lock (sPacketCache)
                        {
                            if (sPacketCache.ContainsKey(cacheName))
                            {
                                sPacketCache.Remove(cacheName);
                            }

                            sPacketCache.Add(cacheName, rspPacket);
                        }
                    }
                }
                catch (System.Exception) { }
            }

            return rspPacket;
        }

        /// <summary>
        /// 获取店铺cookie 、localstorage地址
        /// </summary>
        /// <returns></returns>
        public static string GetStoresEnv(string company_id, string user_id, string store_id)
        {
            // Posts action "getstoresenv" to the generic "store" path with caller-supplied IDs;
            // the status code is discarded.
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"action",      "getstoresenv"},
                {"company_id",  company_id},
                {"user_id",     user_id},
                {"store_id",    store_id},
                {"language",    Language}
            };

            string requestKey,statusCode;
            return HttpPost("store", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// AES-128 in CBC mode with PKCS7 padding, with IV and key taken from the UTF-8 bytes of
        /// the login strings. The input must be Base64 text. The plaintext is returned re-encoded
        /// as Base64, not as raw text.
        /// </summary>
        private static string AESDecryptProfileGetS3(string data)
        {
            try
            {
                Encoding encoding = Encoding.UTF8;
                RijndaelManaged aes = new RijndaelManaged();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.IV = encoding.GetBytes(profileCryptIV);
                aes.Key = encoding.GetBytes(profileCryptKey);
                byte[] dataArr = Convert.FromBase64String(data);
                byte[] decryptData = aes.CreateDecryptor().TransformFinalBlock(dataArr, 0, dataArr.Length);

                return Convert.ToBase64String(decryptData).TrimEnd('\0');
            }
            catch (Exception) { }

            // Returned whenever anything above throws, such as bad Base64, an IV of the wrong size
            // or wrong padding. ProfileGet passes it on unchanged because the status is still
            // "200".
            const string noProfile = "1";

            return noProfile;
        }

        /// <summary>
        /// Downloads the profile straight from the URL given at login. It returns null with a null
        /// statusCode when any login value is missing, which makes ProfileGet fall back to the
        /// server.
        /// </summary>
        public static string ProfileGetS3(string storeId, out string statusCode)
        {
            statusCode = null;

            if (string.IsNullOrEmpty(profileCryptIV) || string.IsNullOrEmpty(profileCryptKey) || string.IsNullOrEmpty(profileUrl))
            {
                return null;
            }

            string result = null;

            HttpWebRequest request = HttpSettingHelper.CreateHttpRequest(ServerApiConfig.PackNetLineUrl(profileUrl.Replace("${store_id}", storeId), null), "Get", true, 20000);
            LogHelper.Info(TAG, "ProfileGetS3", "url: " + request.RequestUri, null);
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only a 200 response has its body read; an empty body is returned as it is,
                    // without decryption.
                    if ("200".Equals(((int?)response?.StatusCode)?.ToString()))
                    {
                        result = HttpSettingHelper.GetResponseBody(response);
                        if (!string.IsNullOrEmpty(result))
                        {
                            result = AESDecryptProfileGetS3(result);
                        }
                    }
                    statusCode = ((int?)response?.StatusCode)?.ToString();
                }
            }
            catch (WebException webEx)
            {
                try
                {
                    // A 404 or 403 is reported as "200" with a null result, so ProfileGet returns
                    // null, meaning no profile, instead of asking the server. Other errors leave
                    // statusCode null, and ProfileGet then falls back.
                    HttpWebResponse response = webEx.Response as HttpWebResponse;
                    statusCode = ((int?)response?.StatusCode)?.ToString();

                    // fix bug 服务器明明返回空，web端只返回404未找到 请求 bug
                    if (statusCode == "404" || statusCode == "403")
                    {
                        statusCode = "200";
                    }
                    response?.Close();
                }
                catch (Exception) { }
            }
            catch (Exception) { }

            return result;
        }

        /// <summary>
        /// Tries the direct download first. With status "200" its result is returned as it is:
        /// null, the decrypted Base64, or "1". Otherwise it posts action "get" to "profile",
        /// returns the "body" field when ret is "0", and null in every other case. statusCode ends
        /// up holding the status of the last request made.
        /// </summary>
        public static string ProfileGet(string store_id, out string statusCode)
        {
            string result = ProfileGetS3(store_id, out statusCode);
            if (statusCode == "200")
            {
                return result;
            }
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"action",      "get"},
                {"company_id",  UserModel.CompanyId},
                {"user_id",     UserModel.UserId},
                {"id",          store_id},
                {"language",    Language}
            };

            string requestKey;
            string rspJson = HttpPost("profile", paramJson, out statusCode, out requestKey);
            if (statusCode.Equals("200"))
            {
                JObject rspJsonObject = JsonConvert.DeserializeObject(rspJson) as JObject;
                if (rspJsonObject != null)
                {
                    bool success = rspJsonObject?.Value<string>("ret") == "0";
                    if (success)
                    {
                        return rspJsonObject?.Value<string>("body");
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Uploads a profile for the store under "id", with the whole file inline as Base64 in the
        /// JSON body.
        /// </summary>
        public static string ProfilePut(string store_id, string env_id, string base64_file)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>
            {
                {"action",                  "put"},
                {"company_id",              UserModel.CompanyId},
                {"user_id",                 UserModel.UserId},
                {"id",                      store_id},
                {"file",                    base64_file },
                {"env_id",                  env_id },
                {"language",                Language},
            };
            string requestKey, statusCode;
            return HttpPost("profile", paramJson, out statusCode, out requestKey);
        }

        public static string StoreStartUpLog(string storeId, string ip, string port)
        {
            // Reports a store start to "store/log/startup" with the IP and port as given; the
            // status code is discarded.
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("company_id", UserModel.CompanyId);
            paramJson.Add("user_id", UserModel.UserId);
            paramJson.Add("store_id", storeId);
            paramJson.Add("ip", ip);
            paramJson.Add("port", port);
            string requestKey, statusCode;
            return HttpPost("store/log/startup", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// 根据网关地址查询网关证书
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="proxyId">注意如果是通过老的协议启动，那么这里的proxy_id要传0</param>
        /// <returns></returns>
        public static string GetSSLCert(string ip, int proxyId)
        {
            // Values are inserted into the query string unencoded, so ip must already be valid in
            // a URL.
            string requestKey, statusCode;
            return HttpGet($"opensslcert?ip={ip}&proxy_id={proxyId}", out statusCode, out requestKey);
        }

        /// <summary>
        /// Reports a store shutdown with the previous and transfer endpoints. transfer_port is sent
        /// under the key "old_port".
        /// </summary>
        public static string StoreShutdownLog(string storeId, string pre_ip, string pre_port, string transfer_ip, string transfer_port)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("company_id", UserModel.CompanyId);
            paramJson.Add("user_id", UserModel.UserId);
            paramJson.Add("store_id", storeId);
            paramJson.Add("pre_ip", pre_ip);
            paramJson.Add("pre_port", pre_port);
            paramJson.Add("transfer_ip", transfer_ip);
            paramJson.Add("old_port", transfer_port);
            string requestKey, statusCode;
            return HttpPost("store/log/shutdown", paramJson, out statusCode, out requestKey);
        }

        /// <summary>
        /// One decorator instance is shared by every request in this class. Its factory reads URL
        /// on demand rather than once, and Clear uses it to delete the cached login response.
        /// </summary>
        public static BaseHttpDecorator HttpEncipher { get; } = new FormalHttpDecorator(() => URL);

        /// <summary>
        /// GET with no body. notProxy defaults to true, and the response headers are read but not
        /// returned.
        /// </summary>
        private static string HttpGet(string url, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            string[][] rspHeaders;
            return HttpRequestHelpers.Request("Get", url, null, headers, HttpEncipher, out statusCode, out rspHeaders, out requestKey, notProxy);
        }

        // SSOS adaptor

        private static string HttpPost(string url, IDictionary<string, object> parameters, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            // 添加 erp_mode
            if (!parameters.ContainsKey("erp_mode"))
            {
                // Applied only when the caller has not set erp_mode, with "0" when
                // UserModel.ErpMode is null. The caller's dictionary is changed in place.
                parameters.Add("erp_mode", UserModel.ErpMode ?? "0");
            }

            string[][] rspHeaders;
            // Compact JSON keeps value types, so ints, bools and JArrays reach the server as JSON
            // numbers, booleans and arrays.
            return HttpRequestHelpers.Request("Post", url, JsonConvert.SerializeObject(parameters, Formatting.None), headers, HttpEncipher, out statusCode, out rspHeaders, out requestKey, notProxy);
        }

        /// <summary>
        /// Applies the same erp_mode default and serialization as HttpPost, so for the same path,
        /// parameters and headers HttpRequestHelpers gets the same inputs as for a real POST. It
        /// also changes the caller's dictionary.
        /// </summary>
        public static string GetHttpPostRequestKey(string url, IDictionary<string, object> parameters, string[][] headers = null)
        {
            if (!parameters.ContainsKey("erp_mode"))
            {
                parameters.Add("erp_mode", UserModel.ErpMode ?? "0");
            }

            return HttpRequestHelpers.GetHttpPostRequestKey("Post", url, JsonConvert.SerializeObject(parameters, Formatting.None), headers, HttpEncipher);
        }

        /// <summary>
        /// Unlike most requests it sends only the company and store IDs, plus the erp_mode that
        /// HttpPost adds: no user ID or language.
        /// </summary>
        public static string GetV2RayConfig(string storeId)
        {
            IDictionary<string, object> paramJson = new Dictionary<string, object>();
            paramJson.Add("company_id", UserModel.CompanyId);
            paramJson.Add("store_id", storeId);

            string requestKey, statusCode;
            return HttpPost("store/proxy/v2ray", paramJson, out statusCode, out requestKey);
        }
    }
}
