/*
 * Base request and response decorator for the server API classes. It resolves relative paths
 * against a host URL supplied by a delegate, may swap that host for an address from HttpDnsClient,
 * and appends fixed client headers. When the request headers ask for caching, it stores successful
 * responses in local storage, AES-encrypted. GetResponseCache reads those entries back with the
 * same key and cache headers. OnRequestError reports failures to HttpDnsClient for the configured
 * host. The gb2312_utf8 and utf8_gb2312 hooks return their input unchanged.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Config;
using SuperBrowserShared.Framework;
using SuperBrowserShared.Hook;
using SuperBrowserShared.Model;
using SuperBrowserShared.Security;
using static SuperBrowserShared.Hook.HttpAttachRequestHook;

namespace SuperBrowserShared.Network
{
    public abstract class BaseHttpDecorator : IHttpDecorator
    {
        /// <summary>
        /// The delegate is invoked on every access, so UrlHost and UriHost follow whatever it
        /// currently returns instead of a value captured at construction.
        /// </summary>
        private readonly Func<string> GetUrlFunc;
        private string UrlHost => GetUrlFunc?.Invoke();
        private Uri UriHost => new Uri(UrlHost);
        private static readonly String TAG = "BaseHttpDecorator";


        public BaseHttpDecorator(Func<string> getUrlFunc)
        {
            GetUrlFunc = getUrlFunc;
        }

        public virtual string DecorateUrl(string url, string method)
        {
            if (url == null) { return url; }

            // Only the text after '?' goes through gb2312_utf8. For "/a?x=1", pos is 2 and length
            // 3, so the query is passed on. "/a?" gives length 0 and a URL without '?' gives pos
            // -1, and both are skipped.
            int pos = url.IndexOf("?");
            int length = url.Length - pos - 1;
            if (pos >= 0 && length > 0)
            {
                url = url.Substring(0, pos + 1) + gb2312_utf8(url.Substring(pos + 1, url.Length - pos - 1));
            }

            //如果是一个正确的Url就不继续拼接后续的Url
            try
            {
                // A relative path makes the Uri constructor throw; the exception is caught so the
                // path falls through to host prefixing. An absolute URL is returned here and never
                // reaches the IP substitution below.
                if (!string.IsNullOrEmpty(new Uri(url).Scheme))
                {
                    return url;
                }
            }
            catch (Exception e)
            {

            }

            url = UrlHost + url;

            // An answer shorter than 7 characters, the length of the shortest dotted IPv4 address,
            // counts as no answer and the host name is kept.
            string ip = HttpDnsClient.GetIp(UriHost, false);
            if (ip != null && ip.Length >= 7)
            {
                return url.Replace(UriHost.Scheme + "://" + UriHost.Host, UriHost.Scheme + "://" + ip);
            }

            return url;
        }

        public virtual string[][] DecorateRequestHeaders(string[][] headers)
        {
            // The new array is exactly six slots longer than the input, one per appended header,
            // and adding or removing a header below requires changing that count. With two
            // incoming headers the result has eight entries, and the added ones sit at indexes 2
            // to 7.
            int HeaderSize = headers != null ? headers.Length : 0;
            //Add Header的数量为6
            string[][] newHeader = new string[HeaderSize + 6][];
            int pos = 0;
            if (HeaderSize > 0)
            {
                foreach (string[] item in headers)
                {
                    newHeader[pos++] = item;
                }
            }


            newHeader[pos] = new string[2];
            newHeader[pos][0] = "super-lang";
            newHeader[pos++][1] = BaseServerAPI.Language;

            newHeader[pos] = new string[2];
            newHeader[pos][0] = "super-version";
            newHeader[pos++][1] = String.Format("v{0}", SysInfoHelper.GetVersionCode());

            newHeader[pos] = new string[2];
            newHeader[pos][0] = "Host";
            // Host carries the configured host name even when DecorateUrl has replaced it with an
            // IP in the URL.
            newHeader[pos++][1] = UriHost.Host;

            newHeader[pos] = new string[2];
            newHeader[pos][0] = "client-platform";
            newHeader[pos++][1] = "android";

            newHeader[pos] = new string[2];
            newHeader[pos][0] = "erp_mode";
            newHeader[pos++][1] = UserModel.ErpMode??"0";
            
            
            newHeader[pos] = new string[2];
            newHeader[pos][0] = "authorize_machine_code";
            newHeader[pos++][1] = SysInfoHelper.GetAuthorizeMachineCode();
            

            return newHeader;
        }

        public virtual string DecorateRequestBody(string method, string body)
        {
            if (body == null) { return body; }



            return gb2312_utf8(body);
        }



        public virtual string DecorateResponseBody(string url, string method, string[][] requestHeaders, string requestBody, string responseBody, string responseStatusCode, string[][] responseHeaders)
        {
            if (responseBody == null) { return responseBody; }

            //由于写入和读取的编码格式一致，因此不需要做编码转换
            responseBody = utf8_gb2312(responseBody);

            // Any caching error is swallowed here, so the caller always receives the response body
            // whether or not it was cached.
            try
            {
                int localCacheControl = HttpRequestHelpers.GetLocalCacheControl(requestHeaders);
                // A cache-control value of 0 turns caching off; any other value stores a
                // successful response under a key built from method, URL, body and headers.
                if (localCacheControl != 0 && responseStatusCode == "200")
                {
                    // Concatenating with "" turns a null method into an empty string before key
                    // creation.
                    string requestKey = HttpRequestHelpers.CreateKey("" + (method), url, requestBody, requestHeaders);

                    // createTime is later compared with TimeModel.CurSysTime against the request's
                    // cache age, so both must use the same clock. Headers are kept as a JSON
                    // string and parsed back to string[][] on read.
                    JObject jsonObject = new JObject()
                    {
                        { "responseBody", responseBody },
                        { "createTime", TimeModel.CurSysTime },
                        { "responseHeaders", JsonConvert.SerializeObject(responseHeaders)}
                    };

                    // The whole JSON record is encrypted before storage, and GetResponseCache must
                    // decrypt it with the same key and arguments.
                    LocalStorageModel.AsyncSetLocalStorage(requestKey, AESEncryptString(jsonObject.ToString()), false);
                }
            }
            catch (Exception ex)
            {
            }

            return responseBody;
        }

        public void DeleteResponseCache(string requestKey)
        {
            LocalStorageModel.SetLocalStorage(requestKey, null, false);
        }

        public void GetResponseCache(string requestKey, string[][] headers, out string[][] responseHeaders, out string responseBody, out string responseStatusCode)
        {
            // All three outputs start as null, so a missing entry, an expired one, or a failure in
            // decryption or parsing reports no cached response.
            responseHeaders = null;
            responseBody = null;
            responseStatusCode = null;

            string jsonString = LocalStorageModel.GetLocalStorage(requestKey, false);
            if (!string.IsNullOrEmpty(jsonString))
            {
                try
                {
                    jsonString = AESDecryptString(jsonString);
                    JObject jsonObject = JObject.Parse(jsonString);

                    Int64 createTime = jsonObject.Value<Int64>("createTime");

                    Int64 localCacheAge = HttpRequestHelpers.GetLocalCacheAge(headers);
                    int localCacheControl = HttpRequestHelpers.GetLocalCacheControl(headers);

                    // Expiry is checked only when the request sets a positive cache age. With
                    // createTime 1000, current time 1600 and age 500, the entry is 600 old and the
                    // method returns with nothing set. An age of 0 or less never expires.
                    if (localCacheAge > 0 && (TimeModel.CurSysTime - createTime) > localCacheAge) { return; }

                    responseHeaders = (string[][])JsonConvert.DeserializeObject(jsonObject.Value<string>("responseHeaders"), typeof(string[][]));
                    if (responseHeaders != null)
                    {
                        // The cached headers are copied into an array one slot longer so that a
                        // Data-Source header can be appended. It carries the request's
                        // cache-control value and marks the response as coming from the cache.
                        string[][] _responseHeaders = new string[responseHeaders.Length + 1][];

                        for (int i = 0; i < responseHeaders.Length; ++i)
                        {
                            _responseHeaders[i] = responseHeaders[i];
                        }

                        _responseHeaders[responseHeaders.Length] = new string[2];
                        _responseHeaders[responseHeaders.Length][0] = "Data-Source";
                        _responseHeaders[responseHeaders.Length][1] = "" + (localCacheControl);

                        responseHeaders = _responseHeaders;
                    }
                    responseBody = jsonObject.Value<string>("responseBody");
                    // DecorateResponseBody writes only status 200 responses, so a hit reports 200.
                    responseStatusCode = "200";
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Encryption and decryption share a key built from TAG and the same two numeric arguments.
        /// Changing any of them makes existing entries fail to decrypt, which GetResponseCache
        /// treats as a miss.
        /// </summary>
        private static string AESDecryptString(string data)
        {
            return SecurityHelper.AESDecryptString(data, TAG + TAG, 0, 2);
        }

        private static string AESEncryptString(string data)
        {
            return SecurityHelper.AESEncryptString(data, TAG + TAG, 0, 2);
        }

        public virtual void OnRequestError(string url, string method, string requestBody, string message, bool timeout, bool isConnectInternet)
        {
            // Errors are reported against the configured host, not the failed URL's host, together
            // with whether the request timed out.
            HttpDnsClient.OnRequestError(UriHost.Host, timeout);
        }



        public static string gb2312_utf8(string text)
        {
            return text;
        }

        public static string utf8_gb2312(string text)
        {
            return text;
        }
    }
}
