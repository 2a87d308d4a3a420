/*
 * Request builds each call from the caller's method, URL, body and headers as they were passed,
 * before any decoration. It first takes the cache key and the Local-Cache-Control value from them,
 * then lets the decorator rewrite the URL, headers and body, and makes one blocking
 * HttpWebRequest. A response that GetResponse returns goes back to the decorator with the original
 * arguments. Any exception, including an HTTP error status, is logged and passed to the
 * decorator's OnRequestError. Only after such a failure does control 1 look up a cached response
 * under the key.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// The transport of the server APIs: the decorator shapes URL, headers and body, the local
    /// response cache answers where the Local-Cache-Control header allows it, and the decorator
    /// reads (and caches) the response.
    /// Local-Cache-Control: 0 keeps nothing; 1 (the default) fetches from the network and falls
    /// back to the cached response when the request fails; 2 always fetches from the network.
    /// </summary>
    public static class HttpRequestHelpers
    {
        private const int TIME_OUT = 20000;
        private const string LocalCacheControl = "Local-Cache-Control";
        private const string LocalCacheAge = "Local-Cache-Age";

        /// <summary>
        /// Returns the decorated response body, or null on failure with the HTTP status code (if
        /// any) in statusCode.
        /// </summary>
        public static string Request(string method, string url, string body, string[][] headers, BaseHttpDecorator httpEncipher,
            out string statusCode, out string[][] responseHeaders, out string requestKey, bool notProxy = true)
        {
            // The key comes from the undecorated arguments, so it stays the same whatever the
            // decorator adds to the URL, headers or body.
            requestKey = GetHttpPostRequestKey(method, url, body, headers, httpEncipher);
            int localCacheControl = GetLocalCacheControl(headers);
            string realUrl = httpEncipher.DecorateUrl(url, method);
            // This is declared outside the try so the catch can pass it on. It stays null when the
            // failure happens before the body is decorated.
            string realBody = null;
            try
            {
                HttpWebRequest request = CreateHttpRequest(realUrl, method, notProxy);
                HttpSettingHelper.SetRequestHeaders(request, httpEncipher.DecorateRequestHeaders(headers)
                    .Where(pair => pair[0] != LocalCacheControl && pair[0] != LocalCacheAge).ToArray());
                realBody = httpEncipher.DecorateRequestBody(method, body);
                // A null body, as for a GET, writes no stream and leaves ContentLength unset.
                if (realBody != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(realBody);
                    // This is a byte count, not a character count: "é" is one char but two UTF-8
                    // bytes.
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                // GetResponse throws a WebException for 4xx and 5xx statuses, so those calls end
                // up in the catch, not in the decorator's response handling.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    statusCode = ((int)response.StatusCode).ToString();
                    responseHeaders = HttpSettingHelper.GetResponseHeaders(response);
                    string responseBody = HttpSettingHelper.GetResponseBody(response);
                    // The decorator gets the original url, headers and body, not the decorated
                    // ones, along with the status and the response headers.
                    return httpEncipher.DecorateResponseBody(url, method, headers, body, responseBody, statusCode, responseHeaders);
                }
            }
            catch (Exception ex)
            {
                var webException = ex as WebException;
                var failed = webException?.Response as HttpWebResponse;
                // A WebException that carries a response, such as a 500, gives its code "500". A
                // timeout, a name-resolution failure or any other exception gives null.
                statusCode = failed != null ? ((int)failed.StatusCode).ToString() : null;
                responseHeaders = null;
                LogHelper.Warn("HttpRequestHelpers", "Request " + method + " " + realUrl, ex);
                // The timeout flag is true only for WebExceptionStatus.Timeout. The connectivity
                // flag is false when SysInfoHelper is null.
                httpEncipher.OnRequestError(realUrl, method, realBody, ex.Message, webException?.Status == WebExceptionStatus.Timeout,
                    SysInfoHelper?.IsConnectInternet() ?? false);
            }

            // This is reached only after a failure. Control 0, 2 or any other number returns null
            // without looking at the cache.
            if (localCacheControl == 1)
            {
                // The out values from the cache replace the failed call's response headers. On a
                // hit, its status also replaces the failed one, so the caller gets the earlier
                // response.
                httpEncipher.GetResponseCache(requestKey, headers, out responseHeaders, out string cachedBody, out string cachedStatusCode);
                if (cachedBody != null)
                {
                    statusCode = cachedStatusCode;
                    return cachedBody;
                }
            }
            return null;
        }

        /// <summary>
        /// The key under which Request caches the response of the same call.
        /// </summary>
        public static string GetHttpPostRequestKey(string method, string url, string body, string[][] headers, BaseHttpDecorator httpEncipher)
        {
            return CreateKey(method, url, body, headers);
        }

        public static string CreateKey(string method, string url, string body, string[][] headers)
        {
            // A null method counts as "" and "POST" becomes "post". For example, "POST", "/a",
            // "{}" with null headers hashes "post\n/a\n{}\nnull". Reordering the header pairs
            // changes the key.
            return SecurityHelper.GetMD5((method ?? "").ToLower() + "\n" + url + "\n" + body + "\n" + JsonConvert.SerializeObject(headers), Encoding.UTF8);
        }

        public static int GetLocalCacheControl(string[][] headers)
        {
            string value = GetHeader(headers, LocalCacheControl);
            // For example, "2" gives 2, while a missing value or a non-numeric one like "x" gives
            // the default 1.
            return value != null && int.TryParse(value, out int control) ? control : 1;
        }

        public static long GetLocalCacheAge(string[][] headers)
        {
            string value = GetHeader(headers, LocalCacheAge);
            // A missing or unparsable value gives 0.
            return value != null && long.TryParse(value, out long age) ? age : 0;
        }

        private static string GetHeader(string[][] headers, string name)
        {
            // This takes the first pair with at least two entries whose name matches
            // case-insensitively. Null headers or no match give null.
            return headers?.FirstOrDefault(pair => pair != null && pair.Length > 1 && name.Equals(pair[0], StringComparison.OrdinalIgnoreCase))?[1];
        }

        private static HttpWebRequest CreateHttpRequest(string url, string method, bool notProxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = method.ToUpper();
            // This is 20 seconds in milliseconds. HttpWebRequest applies it to GetRequestStream
            // and GetResponse.
            request.Timeout = TIME_OUT;
            // The default true gives a null proxy, which means a direct connection. False uses the
            // system's default proxy.
            request.Proxy = notProxy ? null : WebRequest.DefaultWebProxy;
            return request;
        }
    }
}
