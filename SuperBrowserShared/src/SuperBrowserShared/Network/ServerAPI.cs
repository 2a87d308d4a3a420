/*
 * Static wrappers for two server back ends. BaseServerAPI holds process-wide language and machine
 * values. For each call, COMMServerAPI and SEMSServerAPI build a parameter dictionary and fill in
 * user identity from UserModel. They send it through a private HttpPost or HttpGet to
 * HttpRequestHelpers.Request with their own decorator, which resolves the path against that API's
 * configured URL. Init should run before the first request so MachineString and MachineName are
 * not empty. SetLanguage decides the language value sent both as a parameter and in the super-lang
 * header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Config;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// Shared state for both API classes: the properties are static with private setters, so only
    /// SetLanguage and Init change them, for the whole process.
    /// </summary>
    public class BaseServerAPI
    {
        public static void SetLanguage(string language)
        {

            // Only the exact value "zh" maps to "0". Any other non-empty code, such as "en" or
            // "zh-CN", maps to "1", and null or empty falls back to "0".
            if (language != null && language.Length > 0)
            {
                Language = (language == "zh") ? "0" : "1";
            }
            else
            {
                Language = "0";
            }
        }

        public static String GetLanguageName()
        {
            // Inverse of SetLanguage, except that every value other than "0" reads as "en".
            if ("0".Equals(Language))
            {
                return "zh";
            }
            else
            {
                return "en";
            }
        }

        public static string MachineString { get; private set; } = "";
        public static string MachineName { get; private set; } = "";
        /// <summary>
        /// Holds a code, not a language name: "0" for Chinese and "1" for everything else, as
        /// SetLanguage assigns.
        /// </summary>
        public static string Language { get; private set; } = "0";

        public static void Init()
        {
            // MakeMachineCode fills both values in one call. Until Init runs they stay empty, and
            // requests send an empty machine_string.
            SysInfoHelper.MakeMachineCode(out string machineString, out string machineName);

            MachineString = machineString;
            MachineName = machineName;
        }
    }

    /// <summary>
    /// ServerAPI
    /// </summary>
    public class COMMServerAPI : BaseServerAPI
    {
        /// <summary>
        /// GetServerAPIUrl is called on every access rather than once.
        /// </summary>
        public static string URL => ServerApiConfig.GetServerAPIUrl("COMM", false);
        /// <summary>
        /// Created once, but its delegate reads URL on each request instead of keeping the value
        /// from construction.
        /// </summary>
        public static BaseHttpDecorator HttpEncipher { get; } = new FormalHttpDecorator(() => { return URL; });

        /// <summary>
        /// 浏览器心跳接口 【2019-05-12】
        /// </summary>
        /// <param name="timestrap"></param>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static string Heartbeat(string timestrap, out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                {"timestrap", timestrap},
                {"machine_string", MachineString},
                {"user_id", UserModel.UserId},
                {"company_id", UserModel.CompanyId},
                {"oauth_string", UserModel.OAuthString},

                {"special_key", true}
            };

            // Heartbeat and StoreHeartbeat prefix URL themselves, while the other methods pass a
            // relative path. When URL is absolute, DecorateUrl returns it before the HTTP DNS
            // step, so these two requests keep the host name instead of a resolved IP.
            return HttpPost(URL + "heartbeat_new", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
		/// 门店心跳
		/// </summary>
		/// <param name="storeId">浏览器身份</param>
		/// <param name="ip">正在使用的ip</param>
		/// <param name="proxy_type">正在使用的ip类型</param>
		/// <param name="storeStartTime">记录门店打开时间</param>
		/// <returns></returns>
		public static string StoreHeartbeat(string storeId, string ip, string proxy_type, Int64 storeStartTime)
        {
            // cur_client_time sends the local clock next to store_start_time.
            // authorize_machine_code repeats the value also sent in the request header of the same
            // name.
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "storeId", storeId },
                { "proxy_ip", ip },
                { "proxy_type",proxy_type},
                { "store_start_time",storeStartTime},
                { "cur_client_time", TimeModel.CurSysTime },

                { "machine_string", MachineString },
                { "user_id", UserModel.UserId },
                { "company_id", UserModel.CompanyId },
                { "authorize_machine_code", SysInfoHelper.GetAuthorizeMachineCode() },

                { "special_key", true }
            };

            // The status code is received into a local and dropped, so callers see only the
            // returned body.
            return HttpPost(URL + "store_heartbeat", parameters, out string statusCode, out string requestKey);
        }

        /// <summary>
        /// 上传浏览历史记录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="storeId"></param>
        /// <param name="proxy_ip"></param>
        /// <param name="uploadList"></param>
        /// <returns></returns>
        public static string BrowsingHistory(String userId, String storeId, String proxy_ip, List<string> uploadList)
        {

            // uploadList is nested as a JSON array under "url", and the caller's userId is sent
            // rather than UserModel.UserId.
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "action", "upload" },

                { "company_id", UserModel.CompanyId },
                { "user_id", userId },
                { "store_id", storeId },
                { "proxy_ip", proxy_ip },
                { "url", uploadList },
                { "language", Language}
            };

            return HttpPost("browsinghistory", parameters, out string statusCode, out string requestKey);
        }
        /// <summary>
        /// 记录沙箱-文件系统的使用
        /// </summary>
        /// <param name="logs">
        ///
        ///           "name": "crm_web_staging_import",
        //                        "upload_or_local": "local", // 使用 本地路径 还是使用 网盘路径
        //                        "master": {
        //                            "local_path": "",
        //                            "system_path": "", // 系统路径- 全写
        //                            "file_name": "",
        //                            "file_exptend": "",
        //                            "sandbox_folder_id": ""
        //                        },
        //                        "ref_virtual_path": [
        //                            {
        //                                "local_login_user_id": "",
        //                                "local_path": "",
        //                                "file_name": ""
        //                            },
        ///</param>
        /// <returns></returns>
        public static string SecurityAccessLog(JArray logs)
        {

            // The logs array goes into the JSON body as given, with no checking of its fields
            // here.
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
				{ "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "logs", logs },
                { "special_key", true}
            };

            return HttpPost("security/access_log/upload", parameters, out string statusCode, out string requestKey);
        }

        /// <summary>
		/// 发送HttpGet请求，当请求发送成功时才返回响应结果，否则返回null
		/// </summary>
		/// <param name="url"></param>
		/// <param name="statusCode"></param>
		/// <param name="notProxy"></param>
		/// <returns></returns>
		private static string HttpGet(string url, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            // GET requests carry no body and, unlike HttpPost, add no erp_mode. notProxy defaults
            // to true, and the response headers from the helper are discarded.
            return HttpRequestHelpers.Request("Get", url, null, headers, COMMServerAPI.HttpEncipher, out statusCode, out string[][] responseHeaders, out requestKey, notProxy);
        }

        /// <summary>
		/// 发送HttpPost请求，当请求发送成功时才返回响应结果，否则返回null
		/// </summary>
		/// <param name="url"></param>
		/// <param name="parameters"></param>
		/// <param name="statusCode"></param>
		/// <param name="notProxy"></param>
		/// <returns></returns>
		private static string HttpPost(string url, IDictionary<string, Object> parameters, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            // erp_mode is added only if the caller has not set it, with a null ErpMode sent as
            // "0". The caller's dictionary is changed in place, so reusing it keeps the added key.
            if (!parameters.ContainsKey("erp_mode")) {
                parameters.Add("erp_mode", (UserModel.ErpMode ?? "0"));
            }
            // The parameters are serialized as compact JSON, which becomes the body that
            // DecorateRequestBody receives.
            return HttpRequestHelpers.Request("Post", url, JsonConvert.SerializeObject(parameters, Formatting.None), headers, COMMServerAPI.HttpEncipher, out statusCode, out string[][] responseHeaders, out requestKey, notProxy);
        }
    }


    /// <summary>
    ///  用于前端交互
    /// </summary>
    public class SEMSServerAPI : BaseServerAPI
    {
        public static string URL => ServerApiConfig.GetServerAPIUrl("SEMS", false);
        /// <summary>
        /// A separate decorator instance from COMMServerAPI's, bound to the SEMS address, so
        /// relative paths here resolve against that URL.
        /// </summary>
        public static BaseHttpDecorator HttpEncipher { get; } = new FormalHttpDecorator(() => { return URL; });

        /// <summary>
        /// 获取当前语言下的网址列表
        /// </summary>
        /// <returns></returns>
        public static JToken GetWebsitesList()
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                 {"language",  Language}
            };

            // The string result becomes a JToken by implicit conversion, so callers get a JSON
            // string value holding the raw response text, not parsed JSON.
            return HttpPost("common/websites", parameters, out string statusCode, out string requestKey);
        }

        /// <summary>
        /// 添加白名单
        /// </summary>
        /// <param name="name">白名单别名</param>
        /// <param name="domain">网址</param>
        /// <returns></returns>
        public static String AddWhiteList(String name, String domain)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },

                { "name", name },
                { "domain", domain},
                { "language", Language }
            };

            return HttpPost("company_whitelist/add", parameters, out string statusCode, out string requestKey);

        }

        /// <summary>
        /// 查询公告详情
        /// </summary>
        /// <param name="messageid">公告ID</param>
        /// <returns></returns>
        public static String GetMessageDetail(String messageid, out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "message_id", messageid },
                { "is_readed", 0 },
                { "language", Language }
            };

            return HttpPost("message/detail", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
        /// 保存工作台的网址列表
        /// </summary>
        /// <param name="list"></param>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static String UploadWorkbenchUserFavorit(JArray list, out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "websites", list }
            };

            return HttpPost("workbench/update_website_list", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
        /// 获得工作台的网址列表
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static String GetWorkbenchUserFavorit(out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "language", Language }
            };

            return HttpPost("workbench/get_website_list", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
        /// 获得网址快速访问列表
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static string GetTagWebsiteList(out string statusCode)
        {
            // Sent as GET with no parameters, so neither erp_mode nor device_id is added, and the
            // request key output is discarded.
            return HttpGet("tourist/tag_website_list", out statusCode, out string _);
        }

        /// <summary>
        /// 获得用户可用插件列表
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static string GetUserPluginList(out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "language", Language }
            };

            return HttpPost("plugin/use_list", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
        /// 记录用户插件习惯
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public static string GetStorePluginList(string storeId, out string statusCode)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "store_id", storeId },
                { "language", Language }
            };

            return HttpPost("plugin/store_plugin", parameters, out statusCode, out string requestKey);
        }

        /// <summary>
        /// 上传租户插件
        /// </summary>
        /// <param name="code">插件code</param>
        /// <param name="name">插件名称</param>
        /// <param name="base64_file">文件</param>
        /// <returns></returns>
        public static string PluginPeportPut(string code, string name, string base64_file)
        {
            // base64_file travels as text inside the JSON body, so the request grows with the file
            // size plus the Base64 overhead of about a third.
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "action", "put" },

                { "company_id", UserModel.CompanyId },
                { "code", code },
                { "name", name },
                { "file", base64_file }
            };

            return HttpPost("plugin/report_form", parameters, out string statusCode, out string requestKey);
        }


        /// <summary>
        /// 查询广告展示信息
        /// 当渠道为正式包且当前签到用户不是游客账号时，才会请求这个接口
        /// 需要查看最后发布的一条广告的开始结束时间
        /// 1.当前系统时间大于广告开始时间且在结束时间内
        /// 2.和本地存储的广告ID不相同（避免服务器还未取消广告，本地重复显示的情况）
        /// 两个条件都满足时，弹窗提示登录用户，显示H5页面的广告，并且更新本地的广告ID
        /// （uc判断浏览器的登录用户是否为游客账号， globalData存储ad_id的最新值）
        /// </summary>
        /// <returns></returns>
        public static JObject GetAdvertisementPage()
        {
            JObject result = new JObject();
            try
            {
                // A guest sends an empty user_id. special_key is the string "true" here, which
                // serializes as a JSON string, whereas Heartbeat sends a JSON boolean.
                IDictionary<string, Object> parameters = new Dictionary<String, Object>()
                {
                    { "device_type", 12}, //12安卓
                    { "user_id", UserModel.IsGuest ? "" : UserModel.UserId },
                    { "special_key", "true" },
                    { "machine_string", MachineString}
                };

                // A null or non-JSON response throws during deserialization. The exception is
                // caught, and the empty object created above is returned.
                var response = HttpPost("advertisement_info/mobile_home_page", parameters, out _, out string requestKey);
                var reply = JsonConvert.DeserializeObject<JObject>(response);

                // data is returned only when status is "success" and data has at least one child.
                // Otherwise the result stays empty, and if data is not a JSON object the cast
                // throws and the empty object is returned.
                if ((String)reply["status"] == "success" && reply["data"].Count() > 0)
                {
                    result = (JObject)reply["data"];
                }
            }
            catch
            {

            }

            return result;
        }


        /// <summary>
        /// 返回访问权限规则
        /// 开启会话的时候就会取一次，取成功一次就不会再取了，取成功赋值全局变量
        /// 退出会话的时候，全局变量重置为空
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static String SecurityUserAccessRule(String storeId)
        {
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                { "company_id", UserModel.CompanyId },
                { "user_id", UserModel.UserId },
                { "store_id", storeId }
            };
            // The rule text comes back raw, for the caller to parse.
            return HttpPost("security/user_access_rule", parameters, out string statusCode, out string requestKey);
        }


        /// <summary>
        /// 广告推荐页的确认按钮、确认网站按钮
        /// </summary>
        /// <returns></returns>
        public static String AddInfoConfirm(String userId, Int32 adInfoId)
        {
            // Uses the same device_type, special_key and machine_string as GetAdvertisementPage,
            // but takes the user ID from the caller.
            IDictionary<string, Object> parameters = new Dictionary<String, Object>()
            {
                {"device_type", 12},//12安卓
                { "user_id", userId},
                {"special_key", "true" },
                {"ad_info_id", adInfoId},
                { "machine_string", MachineString}
            };
            return HttpPost("advertisement_info/ad_info_confirm", parameters, out string statusCode, out string requestKey);
        }
        /// <summary>
        /// 发送HttpGet请求，当请求发送成功时才返回响应结果，否则返回null
        /// </summary>
        /// <param name="url"></param>
        /// <param name="statusCode"></param>
        /// <param name="notProxy"></param>
        /// <returns></returns>
        private static string HttpGet(string url, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            // Like COMMServerAPI.HttpGet, it adds neither erp_mode nor device_id.
            return HttpRequestHelpers.Request("Get", url, null, headers, SEMSServerAPI.HttpEncipher, out statusCode, out string[][] responseHeaders, out requestKey, notProxy);
        }

        /// <summary>
        /// 发送HttpPost请求，当请求发送成功时才返回响应结果，否则返回null
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <param name="statusCode"></param>
        /// <param name="notProxy"></param>
        /// <returns></returns>
        private static string HttpPost(string url, IDictionary<string, Object> parameters, out string statusCode, out string requestKey, bool notProxy = true, string[][] headers = null)
        {
            // Same erp_mode defaulting as COMMServerAPI.HttpPost. Keys the caller already set are
            // left unchanged, and the caller's dictionary is modified.
            if (!parameters.ContainsKey("erp_mode")) {
                parameters.Add("erp_mode", (UserModel.ErpMode ?? "0"));
            }
            if (!parameters.ContainsKey("device_id"))
            {
                // A null UserModel.DeviceId is still added and serializes as JSON null.
                parameters.Add("device_id", UserModel.DeviceId);
            }
            
            // Goes through SEMSServerAPI.HttpEncipher, so every relative path here resolves
            // against the SEMS URL rather than COMM.
            return HttpRequestHelpers.Request("Post", url, JsonConvert.SerializeObject(parameters, Formatting.None), headers, SEMSServerAPI.HttpEncipher, out statusCode, out string[][] responseHeaders, out requestKey, notProxy);
        }
    }
}
