/*
 * Sends the sip calls to the SSMS server: fetching sip details, reporting IP information, and
 * opening and closing a line for a store. Each public call builds a parameter dictionary, largely
 * from the static UserModel, and goes through HttpPost, which serializes it to compact JSON and
 * hands it to HttpRequestHelpers.Request together with the RelayHttpDecorator. The decorator is
 * given a function that returns URL rather than a fixed address, and paths such as sip/openline
 * are passed in relative form.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace SuperBrowserShared.Network
{
    public class SSMSServerAPI : BaseServerAPI
    {
        /// <summary>
        /// SSMS网址
        /// </summary>
        public static string URL
        {
            get
            {
                // Read from configuration on every access rather than cached, so each read
                // reflects the current server setting.
                return Config.ServerApiConfig.GetServerAPIUrl("SSMS", false);
            }
        }

        /// <summary>
        /// 创建Http请求时使用的加密装饰器
        /// </summary>
        public static BaseHttpDecorator HttpEncipher { get; } = new RelayHttpDecorator(() => URL);

        public static string GetSip(out string[][] responseHeaders)
        {
            // The empty dictionary still serializes to the non-empty body {}, so the relay
            // decorator wraps it like any other POST. One extra header, Local-Cache-Control with
            // the value 2, is sent, and the response headers are returned to the caller.
            string[][] headers = new string[1][];
            headers[0] = new string[2];
            headers[0][0] = "Local-Cache-Control";
            headers[0][1] = "2";
            return HttpPost("sip/get_sip_detail", new Dictionary<string, object>(), out string statusCode,
               out string requestKey, out responseHeaders, true, headers);
        }
        

        public static string PutIpInfo(string ip, string country, string publicIp, bool isSip,string tracertTree)
        {
            // type is sent as the string 1 when isSip is true and 0 otherwise; status code,
            // request key and response headers are discarded.
            IDictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "company_id" , SuperBrowserShared.Model.UserModel.CompanyId},
                { "company_name", SuperBrowserShared.Model.UserModel.CompanyName},
                { "source_ip" , ip},
                { "target_ip" , publicIp},
                { "source_country" , country},
                { "target_tracert_tree" , tracertTree},
                { "type" ,isSip?"1":"0"}
            };
            return HttpPost("sip/ip_info", parameters, out string statusCode,
               out string requestKey, out string[][] responseHeaders);
        }

        public static string Openline(string storeId, string ip, string port,
            string country,string region,
            string scheme,
            out string statusCode)
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "company_id" , SuperBrowserShared.Model.UserModel.CompanyId},
                { "company_name", SuperBrowserShared.Model.UserModel.CompanyName},
                { "user_id" , SuperBrowserShared.Model.UserModel.UserId},
                { "country" , country},
                { "region" , region},
                { "store_id" , storeId},
                { "ip" , ip},
                { "port" , port},
                { "scheme" , scheme},
            };
            return HttpPost("sip/openline", parameters, out statusCode,
                out string requestKey, out string[][] responseHeaders);
        }

        public static string Closeline(string storeId, string pre_ip, string pre_port, string transfer_ip, string transfer_port)
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>()
            {
                { "company_id" , SuperBrowserShared.Model.UserModel.CompanyId},
                { "user_id" , SuperBrowserShared.Model.UserModel.UserId},
                { "store_id" , storeId},
                { "pre_ip" , pre_ip},
                { "pre_port" , pre_port},
                { "transfer_ip" , transfer_ip},
                { "transfer_port" , transfer_port},
            };
            return HttpPost("sip/closeline", parameters, out string statusCode,
                out string requestKey, out string[][] responseHeaders);
        }

        /// <summary>
        /// The method name Post matches the relay decorator's case-insensitive POST check, so these
        /// bodies take its wrapping path; notProxy defaults to true and only GetSip sets it, also
        /// to true.
        /// </summary>
        private static string HttpPost(string url, IDictionary<string, object> parameters,
            out string statusCode, out string requestKey, out string[][] responseHeaders,
            bool notProxy = true, string[][] headers = null)
        {
            string body = JsonConvert.SerializeObject(parameters, Formatting.None);
            return HttpRequestHelpers.Request(method: "Post", url: url, 
                body: body, headers: headers, httpEncipher: HttpEncipher, out statusCode,
                out responseHeaders, out requestKey, notProxy: notProxy);
        }

        /// <summary>
        /// Serializes the parameters and picks method and decorator as HttpPost does, so the same
        /// inputs hand HttpRequestHelpers.GetHttpPostRequestKey the body a real post would send.
        /// </summary>
        public static string GetHttpPostRequestKey(string url, IDictionary<string, object> parameters, string[][] headers = null)
        {
            string body = JsonConvert.SerializeObject(parameters, Formatting.None);
            return HttpRequestHelpers.GetHttpPostRequestKey(method: "Post", url: url, 
                body: body, headers: headers, httpEncipher: HttpEncipher);
        }
    }
}
