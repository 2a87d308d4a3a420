/*
 * Helpers for code that builds HttpWebRequest objects directly: a process-wide certificate check,
 * conversion of headers to and from a jagged string array, and obsolete helpers that create a
 * preset request and read its possibly compressed reply. Headers travel as string[][] rows of a
 * name followed by its values, the shape GetResponseHeaders produces and SetRequestHeaders
 * consumes. CreateHttpRequest asks for gzip or deflate itself, so its responses should be read
 * through GetResponseBody or GetResponseStream, which undo that encoding by checking
 * Content-Encoding.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Collections.Generic;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowserShared.Network
{
    public static class HttpSettingHelper
    {
        /// <summary>
        /// Default timeout in milliseconds; 20000 is 20 seconds.
        /// </summary>
        private const int TIME_OUT = 20000;

        /// <summary>
        /// Installs a process-wide callback that accepts a server certificate only when the
        /// platform reports no policy errors, so it changes every later TLS connection in the app
        /// domain.
        /// </summary>
        public static void SetCertificateValidationPolicy()
        {
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(CheckValidationResult);
        }

        /// <summary>
        /// Returning false aborts the TLS handshake, so a name mismatch, a broken chain or a
        /// missing certificate makes the request fail.
        /// </summary>
        public static bool CheckValidationResult(object sender,
            X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Builds one row per header name, holding the name and then every value GetValues returns,
        /// so X-Tag with values a and b becomes ["X-Tag", "a", "b"]; a name with no values becomes
        /// a one-element row.
        /// </summary>
        public static string[][] GetResponseHeaders(HttpWebResponse httpWebResponse)
        {
            var collection = httpWebResponse.Headers;
            string[][] responseHeaders = new string[collection.Count][];
            int index = 0;
            foreach (var key in collection.AllKeys)
            {
                var pairs = new List<string>();
                pairs.Add(key);
                var values = collection.GetValues(key);
                if (values != null && values.Length > 0)
                    pairs.AddRange(values);
                responseHeaders[index] = pairs.ToArray();
                index++;
            }
            return responseHeaders;
        }

        /// <summary>
        /// Names are matched case-insensitively, a null array does nothing, and a row holding only
        /// a name is skipped by every branch; for Connection, any value but close keeps KeepAlive
        /// on.
        /// </summary>
        public static void SetRequestHeaders(HttpWebRequest request, string[][] headers)
        {
            if (headers == null) return;
            foreach (var pairs in headers)
            {
                // Host, Content-Type, Accept, User-Agent, Referer and Connection are restricted
                // headers that Headers.Add rejects, so they must be set through their properties,
                // and only their first value is used.
                if ("host" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    request.Host = pairs[1];
                }
                else if ("content-type" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    request.ContentType = pairs[1];
                }
                else if ("accept" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    request.Accept = pairs[1];
                }
                else if ("user-agent" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    request.UserAgent = pairs[1];
                }
                else if ("referer" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    request.Referer = pairs[1];
                }
                else if ("connection" == pairs[0]?.ToLower() && pairs.Length > 1)
                {
                    // Keep-Alive and Close are only taken through KeepAlive.
                    request.KeepAlive = !"close".Equals(pairs[1], StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    // Each value is added separately, so ["X-Tag", "a", "b"] sends both values
                    // under one name.
                    if (pairs.Length > 1)
                    {
                        for (int i = 1; i < pairs.Length; i++)
                        {
                            request.Headers.Add(pairs[0], pairs[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// notProxy true sets Proxy to null so no proxy is used; false uses the system proxy and
        /// keeps the default if reading it throws.
        /// </summary>
        [Obsolete("过时，使用 HttpRequestHelpers.CreateHttpRequest，只有确认无影响的情况下才可使用")]
        public static HttpWebRequest CreateHttpRequest(string url, string method, bool notProxy = true, int timeout = TIME_OUT)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = method;
            request.KeepAlive = true;
            request.Timeout = timeout;
            if (notProxy)
            {
                request.Proxy = null;
            }
            else
            {
                try
                {
                    request.Proxy = WebRequest.GetSystemWebProxy();
                }
                catch
                {
                }
            }
            // ServicePoint settings are shared by all requests to the same scheme, host and port,
            // so they also change other requests to that host; without Expect100Continue a body is
            // sent without waiting for a 100 Continue reply.
            request.ServicePoint.Expect100Continue = false;
            request.ServicePoint.ConnectionLimit = 1000;
            request.ServicePoint.UseNagleAlgorithm = false;
            // With write buffering off, a caller writing a body must set ContentLength or
            // SendChunked before getting the request stream.
            request.AllowWriteStreamBuffering = false;
            // Set by hand rather than through AutomaticDecompression, so the reply arrives
            // compressed and the caller must decode it.
            request.Headers.Add("Accept-Encoding", "gzip, deflate");
            return request;
        }

        [Obsolete("过时，使用 HttpRequestHelpers.GetResponseBody，只有确认无影响的情况下才可使用")]
        public static string GetResponseBody(HttpWebResponse response)
        {
            string responseBody = string.Empty;
            // gzip is tested first, so an encoding naming both takes the gzip path; a StreamReader
            // without an explicit encoding also reads UTF-8.
            if (response.ContentEncoding?.ToLower().Contains("gzip")??false)
            {
                using (GZipStream stream = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        responseBody = reader.ReadToEnd();
                    }
                }
            }
            else if (response.ContentEncoding?.ToLower().Contains("deflate")??false)
            {
                using (DeflateStream stream = new DeflateStream(response.GetResponseStream(), CompressionMode.Decompress))
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        responseBody = reader.ReadToEnd();
                    }
                }
            }
            else
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        responseBody = reader.ReadToEnd();
                    }
                }
            }
            return responseBody;
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose it; disposing a decompression
        /// wrapper also closes the response stream.
        /// </summary>
        [Obsolete("已过时，使用 HttpRequestHelpers.GetResponseStream，只有确认无影响的情况下才可使用")]
        public static Stream GetResponseStream(HttpWebResponse response)
        {
            if (response.ContentEncoding?.ToLower().Contains("gzip") ?? false)
            {
                return new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
            }
            else if (response.ContentEncoding?.ToLower().Contains("deflate") ?? false)
            {
                return new DeflateStream(response.GetResponseStream(), CompressionMode.Decompress);
            }
            return response.GetResponseStream();
        }
    }
}
