/*
 * Wraps requests to a relay server in an encrypted envelope and unwraps its replies before the
 * base decorator sees them. DecorateRequestBody turns a POST body into a JSON object whose data
 * field holds the encrypted original, and DecorateResponseBody decrypts the reply's data field
 * with the same kind of key, turning any reply it can't read into a failure JSON object. The key
 * is UserModel.SipKey, or BaseServerAPI.MachineString when SipKey is null, read from that static
 * state on each call. Request bodies are logged only after MaskSipKey hides the sip_key value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;
using System;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// 将请求发送至服务端的中转HTTP Fetcher
    /// </summary>
    public class RelayHttpDecorator : BaseHttpDecorator
    {
        private static readonly string TAG = "RelayHttpDecorator";

        public RelayHttpDecorator(Func<string> getUrlFunc) : base(getUrlFunc) { }

        public override string[][] DecorateRequestHeaders(string[][] headers)
        {
            return base.DecorateRequestHeaders(headers);
        }

        public override string DecorateUrl(string url, string method)
        {
            return base.DecorateUrl(url, method);
        }

        public override string DecorateRequestBody(string method, string body)
        {
            body = base.DecorateRequestBody(method, body);
            // The method is lowercased first, so Post and POST both match; other methods and empty
            // bodies pass through as the base produced them.
            if ("post".Equals(method.ToLower()) && !string.IsNullOrEmpty(body))
            {
                JObject data = JsonConvert.DeserializeObject(body) as JObject;
                // For a body {"a":1}, the result carries user_id, machine_string and sip_key in
                // clear text and data as the encrypted compact text of {"a":1}.
                return JsonConvert.SerializeObject(new JObject()
                {
                    ["user_id"] = UserModel.UserId,
                    ["machine_string"] = BaseServerAPI.MachineString,
                    ["sip_key"] = UserModel.SipKey,
                    ["data"] = SpecialAESEncryptString(JsonConvert.SerializeObject(data, Formatting.None), UserModel.SipKey ?? BaseServerAPI.MachineString)
                }, Formatting.None);
            }
            return body;
        }

        public override string DecorateResponseBody(string url, string method, string[][] requestHeaders,
            string requestBody, string responseBody, string responseStatusCode,
            string[][] responseHeaders)
        {
            string jsData = null;
            string message = null;
            // requestBody is the body before wrapping; the key is chosen as DecorateRequestBody
            // chose it.
            string key = UserModel.SipKey ?? BaseServerAPI.MachineString;
            // Fallback ret for the failure object when the reply has no ret field or is never
            // parsed, as with an empty body or a method other than GET or POST.
            int ret = 100044;
            if (!string.IsNullOrEmpty(responseBody))
            {
                responseBody = responseBody.Trim();
                if ("get".Equals(method.ToLower()))
                {
                    var json = JsonConvert.DeserializeObject(responseBody) as JObject;
                    jsData = json.Value<string>("data");
                    ret = json.Value<int?>("ret") ?? 100044;
                    if (!string.IsNullOrEmpty(jsData))
                    {
                        // A data value containing a brace is taken as already plain JSON and
                        // passed on without decryption.
                        if (jsData.IndexOf("{") != -1)
                            return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, jsData, responseStatusCode,
                            responseHeaders);
                        // A GET reply is accepted whenever decryption gives any non-empty text;
                        // empty text drops to the failure object below.
                        jsData = SpecialAESDecryptString(jsData, key);
                        if (!string.IsNullOrEmpty(jsData))
                        {
                            return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, jsData, responseStatusCode,
                            responseHeaders);
                        }
                    }
                    else
                    {
                        // No data field means the reply is not wrapped, so the whole trimmed body
                        // is passed on.
                        return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, responseBody, responseStatusCode,
                            responseHeaders);
                    }
                    message = json.Value<string>("message");
                    if (string.IsNullOrEmpty(message))
                    {
                        message = json.Value<string>("msg");
                    }
                }
                else if ("post".Equals(method.ToLower()))
                {
                    var json = JsonConvert.DeserializeObject(responseBody) as JObject;
                    jsData = json.Value<string>("data");
                    ret = json.Value<int?>("ret") ?? 100044;
                    if (!string.IsNullOrEmpty(jsData))
                    {
                        if (jsData.IndexOf("{") != -1)
                            return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, jsData, responseStatusCode,
                            responseHeaders);
                        jsData = SpecialAESDecryptString(jsData, key);
                        // Unlike GET, a decrypted POST reply is accepted only when it starts with
                        // { and ends with }; anything else falls to the checks below.
                        if (jsData.StartsWith("{") && jsData.EndsWith("}"))
                        {
                            return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, jsData, responseStatusCode,
                            responseHeaders);
                        }
                    }
                    // An empty data field with an object-shaped body means the reply was plain
                    // JSON, so it is passed on whole.
                    if (responseBody.StartsWith("{") && responseBody.EndsWith("}") && string.IsNullOrEmpty(jsData))
                    {
                        return base.DecorateResponseBody(url, method, requestHeaders,
                            requestBody, responseBody, responseStatusCode,
                            responseHeaders);
                    }
                    message = json.Value<string>("message");
                    if (string.IsNullOrEmpty(message))
                    {
                        message = json.Value<string>("msg");
                    }
                }
            }
            // Everything reaching this point becomes a failure; the message comes from message,
            // then msg, then this fixed text.
            if (string.IsNullOrEmpty(message))
                message = "封包解析发生致命性错误.";
            if (responseBody?.Length > 1000)
            {
                responseBody = responseBody.Substring(0, 1000) + "...";
            }
            // Masking runs before truncation because a cut-off body is no longer valid JSON and
            // MaskSipKey would then leave sip_key readable; each logged text is capped at 1000
            // characters plus "...".
            requestBody = MaskSipKey(requestBody);
            if (requestBody?.Length > 1000)
            {
                requestBody = requestBody.Substring(0, 1000) + "...";
            }
            if (jsData?.Length > 1000)
            {
                jsData = jsData.Substring(0, 1000) + "...";
            }
            LogHelper.Warn(TAG, "DecodeResponseBody", $"url={url}\nmethod={method}\n" +
                $"requestBody={requestBody}\nresponseBody={responseBody}\n" +
                $"jsData={jsData}");

            // The message is inserted as an escaped JSON string, so a quote or backslash in it
            // keeps the JSON valid.
            return "{\"status\": \"failed\", \"ret\": " + ret + ", \"msg\":" + JsonConvert.ToString(message) + "}";
        }

        public override void OnRequestError(string url, string method, string requestBody, string message, bool timeout, bool isConnectInternet)
        {
            base.OnRequestError(url, method, requestBody, message, timeout, isConnectInternet);

            LogHelper.Warn(TAG, nameof(OnRequestError), $"url={url}\nmethod={method}" +
                $"\nrequestBody={MaskSipKey(requestBody)}\nisTimeout={timeout}" +
                $"\nisConnectInternet={isConnectInternet}\nexceptionMessage={message}");
        }

        /// <summary>
        /// Only a body that parses as a JSON object with a sip_key field is changed; other text,
        /// including invalid JSON, comes back as given. For {"user_id":5,"sip_key":"k1"} the result
        /// is {"user_id":5,"sip_key":"***"}.
        /// </summary>
        private static string MaskSipKey(string body)
        {
            if (string.IsNullOrEmpty(body)) return body;
            try
            {
                if (JsonConvert.DeserializeObject(body) is JObject json && json["sip_key"] != null)
                {
                    json["sip_key"] = "***";
                    return JsonConvert.SerializeObject(json, Formatting.None);
                }
            }
            catch (JsonException)
            {
            }
            return body;
        }

        /// <summary>
        /// Encryption and decryption pass SecurityHelper different fixed trailing arguments;
        /// changing either changes how every relayed body is written or read.
        /// </summary>
        private static string SpecialAESEncryptString(string data, string key)
        {
            return SecurityHelper.AESEncryptString(data, key, 0, 4);
        }

        private static string SpecialAESDecryptString(string data, string key)
        {
            return SecurityHelper.AESDecryptString(data, key, 1, 3);
        }
    }
}
