/*
 * Hooks around an HTTP request. It can rewrite the URL, body and headers before sending, look up a
 * cached response by key, and rewrite the response body. It also hears errors with timeout and
 * connectivity flags.
 */
namespace SuperBrowserShared.Network
{
    public interface IHttpDecorator
    {
        string DecorateUrl(string url, string method);

        void GetResponseCache(string requestKey, string[][] headers, out string[][] responseHeaders, out string responseBody, out string responseStatusCode);

        string DecorateRequestBody(string method, string body);

        string[][] DecorateRequestHeaders(string[][] headers);

        string DecorateResponseBody(string url, string method, string[][] requestHeaders, string requestBody, string responseBody, string responseStatusCode, string[][] responseHeaders);

        void OnRequestError(string url, string method, string requestBody, string message, bool timeout, bool isConnectInternet);
    }
}
