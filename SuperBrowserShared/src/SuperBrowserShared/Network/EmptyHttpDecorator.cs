/*
 * Concrete decorator whose overrides all forward straight to BaseHttpDecorator. It decorates URLs,
 * headers and bodies, caches responses and reports errors exactly as the base class does.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Bridge.Search.ChargesLink;
using SuperBrowserShared.Config;
using SuperBrowserShared.Framework;
using SuperBrowserShared.Hook;
using SuperBrowserShared.Model;
using SuperBrowserShared.Security;
using static SuperBrowserShared.Hook.HttpAttachRequestHook;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. Being non-abstract,
    /// it can be instantiated wherever the base behaviour is wanted unchanged.
    /// </summary>
    class EmptyHttpDecorator : BaseHttpDecorator
    {
        /// <summary>
        /// The URL delegate goes to the base class, which calls it on each request to resolve
        /// relative paths and fill the Host header.
        /// </summary>
        public EmptyHttpDecorator(Func<string> getUrlFunc) : base(getUrlFunc)
        {

        }

        public override string DecorateRequestBody(string method, string body)
        {
            return base.DecorateRequestBody(method, body);
        }

        public override string[][] DecorateRequestHeaders(string[][] headers)
        {
            return base.DecorateRequestHeaders(headers);
        }

        public override string DecorateResponseBody(string url, string method, string[][] requestHeaders, string requestBody, string responseBody, string responseStatusCode, string[][] responseHeaders)
        {
            return base.DecorateResponseBody(url, method, requestHeaders, requestBody, responseBody, responseStatusCode, responseHeaders);
        }

        public override string DecorateUrl(string url, string method)
        {
            return base.DecorateUrl(url, method);
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Neither this class nor its base changes object equality, so two instances built with the
        /// same delegate are still unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override void OnRequestError(string url, string method, string requestBody, string message, bool timeout, bool isConnectInternet)
        {
            base.OnRequestError(url, method, requestBody, message, timeout, isConnectInternet);
        }
    }
}
