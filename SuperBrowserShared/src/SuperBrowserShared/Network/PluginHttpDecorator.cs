/*
 * Plugs plugin requests into the shared decorator pipeline without changing them, since every
 * request and response hook forwards to BaseHttpDecorator unchanged. The only added behaviour is
 * in OnRequestError, which lets the base class handle the failure first and then writes a warning
 * with the url, method, request body, timeout and connectivity flags and the exception message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;
using System;

namespace SuperBrowserShared.Network
{
    public class PluginHttpDecorator : BaseHttpDecorator
    {
        /// <summary>
        /// Tag that marks this class's warnings in the log, apart from other decorators' entries.
        /// </summary>
        private static readonly string TAG = "PluginHttpDecorator";
        public PluginHttpDecorator(Func<string> getUrlFunc) : base(getUrlFunc) { }

        public override string DecorateRequestBody(string method, string body)
        {
            return base.DecorateRequestBody(method, body);
        }

        public override string[][] DecorateRequestHeaders(string[][] headers)
        {
            return base.DecorateRequestHeaders(headers);
        }

        public override string DecorateResponseBody(string url, string method, string[][] requestHeaders,
            string requestBody, string responseBody, string responseStatusCode,
            string[][] responseHeaders)
        {
            return base.DecorateResponseBody(url, method, requestHeaders, requestBody, responseBody, responseStatusCode, responseHeaders);
        }

        public override string DecorateUrl(string url, string method)
        {
            return base.DecorateUrl(url, method);
        }

        public override void OnRequestError(string url, string method, string requestBody, string message, bool timeout, bool isConnectInternet)
        {
            base.OnRequestError(url, method, requestBody, message, timeout, isConnectInternet);

            LogHelper.Warn(TAG, nameof(OnRequestError), $"url={url}\nmethod={method}" +
                $"\nrequestBody={requestBody}\nisTimeout={timeout}" +
                $"\nisConnectInternet={isConnectInternet}\nexceptionMessage={message}");
        }
    }
}
