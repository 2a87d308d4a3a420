// Stand-in for the Java class anet.channel.util.ErrorConstant: the message of each network error
// code.
using System.Collections.Generic;
using Java.Interop;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/ErrorConstant")]
    sealed class ErrorConstant : JavaInstance
    {
        static readonly Dictionary<int, string> messages = new Dictionary<int, string> {
            [200] = "Success",
            [-100] = "Unknown error",
            [-101] = "Exception",
            [-102] = "Illegal parameter",
            [-103] = "Remote call failed",
            [-105] = "ACCS custom frame callback is null",
            [-108] = "Process name not available",
            [-200] = "No network",
            [-201] = "Request failed",
            [-202] = "Request timed out",
            [-203] = "No strategy",
            [-204] = "Request cancelled",
            [-205] = "Request forbidden in background",
            [-206] = "Data length does not match",
            [-300] = "TNET exception",
            [-301] = "Session invalid",
            [-302] = "Authentication exception",
            [-303] = "Data too large",
            [-304] = "TNET request failed",
            [-400] = "Connection timed out",
            [-401] = "Socket timed out",
            [-402] = "SSL error",
            [-403] = "Host not verified",
            [-404] = "IO exception",
            [-405] = "Unknown host",
            [-406] = "Connect exception",
            [-407] = "Open connection is null",
        };

        /// <summary>The message of a code; empty for a code it does not know.</summary>
        [JavaMethod ("getErrMsg", "(I)Ljava/lang/String;")]
        public static string GetErrMsg (int code) => messages.TryGetValue (code, out var m) ? m : "";

        /// <summary>The code's message followed by the detail ("IO exception:reset").</summary>
        [JavaMethod ("formatMsg", "(ILjava/lang/String;)Ljava/lang/String;")]
        public static string FormatMsg (int code, string detail)
        {
            var msg = GetErrMsg (code);
            return StringUtils.IsBlank (detail) ? msg : msg.Length == 0 ? detail : msg + ":" + detail;
        }
    }
}
