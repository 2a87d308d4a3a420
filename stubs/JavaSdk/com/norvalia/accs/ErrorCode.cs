// Stand-in for the Java class com.norvalia.accs.ErrorCode: which accs error codes are channel
// (connection) errors, and the INIT_ERROR each code gives at start-up.
using System.Linq;
using Java.Interop;
using JavaSdk;

namespace com.norvalia.accs
{
    [JavaClass ("com/norvalia/accs/ErrorCode")]
    sealed class ErrorCode : JavaInstance
    {
        // NETWORK_FAIL, REQ_TIME_OUT, CON_DISCONNECTED, SESSION_NULL, PING_TIME_OUT, NO_NETWORK
        static readonly int [] channelErrors = { -1, -9, -10, -11, -12, -13 };

        [JavaMethod ("isChannelError", "(I)Z")]
        public static bool IsChannelError (int code) => channelErrors.Contains (code);

        /// <summary>The INIT_ERROR with that code; UNKNOWN_ERROR for any other.</summary>
        [JavaMethod ("convertError", "(I)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;")]
        public static INIT_ERROR ConvertError (int code) => INIT_ERROR.Values ().FirstOrDefault (e => e.code == code) ?? INIT_ERROR.UNKNOWN_ERROR;

        [JavaClass ("com/norvalia/accs/ErrorCode$INIT_ERROR")]
        public sealed class INIT_ERROR : JavaEnum
        {
            internal int code;

            static INIT_ERROR Of (string name, int ordinal, int code)
            {
                var e = Constant<INIT_ERROR> (name, ordinal);
                e.code = code;
                return e;
            }

            [JavaField ("SUCCESS")] public static readonly INIT_ERROR SUCCESS = Of ("SUCCESS", 0, 200);
            [JavaField ("UNKNOWN_ERROR")] public static readonly INIT_ERROR UNKNOWN_ERROR = Of ("UNKNOWN_ERROR", 1, -8);
            [JavaField ("NO_NETWORK")] public static readonly INIT_ERROR NO_NETWORK = Of ("NO_NETWORK", 2, -13);
            [JavaField ("REQ_TIME_OUT")] public static readonly INIT_ERROR REQ_TIME_OUT = Of ("REQ_TIME_OUT", 3, -9);
            [JavaField ("NO_CONNECTTION")] public static readonly INIT_ERROR NO_CONNECTTION = Of ("NO_CONNECTTION", 4, -10);
            [JavaField ("CONN_INVALID")] public static readonly INIT_ERROR CONN_INVALID = Of ("CONN_INVALID", 5, -11);
            [JavaField ("APPKEY_NULL")] public static readonly INIT_ERROR APPKEY_NULL = Of ("APPKEY_NULL", 6, -14);
            [JavaField ("APPSECRET_NULL")] public static readonly INIT_ERROR APPSECRET_NULL = Of ("APPSECRET_NULL", 7, -15);
            [JavaField ("APPRECEIVER_NULL")] public static readonly INIT_ERROR APPRECEIVER_NULL = Of ("APPRECEIVER_NULL", 8, -16);
            [JavaField ("SERVER_TAIR_ERROR")] public static readonly INIT_ERROR SERVER_TAIR_ERROR = Of ("SERVER_TAIR_ERROR", 9, 102);
            [JavaField ("SERVER_DEVICEID_INVALID")] public static readonly INIT_ERROR SERVER_DEVICEID_INVALID = Of ("SERVER_DEVICEID_INVALID", 10, 302);
            [JavaField ("SERVER_APPKEY_INVALID")] public static readonly INIT_ERROR SERVER_APPKEY_INVALID = Of ("SERVER_APPKEY_INVALID", 11, 303);
            [JavaField ("SERVER_PACKAGENAME_INVALID")] public static readonly INIT_ERROR SERVER_PACKAGENAME_INVALID = Of ("SERVER_PACKAGENAME_INVALID", 12, 304);

            [JavaMethod ("values", "()[Lcom/norvalia/accs/ErrorCode$INIT_ERROR;")]
            public static INIT_ERROR [] Values () => new [] {
                SUCCESS, UNKNOWN_ERROR, NO_NETWORK, REQ_TIME_OUT, NO_CONNECTTION, CONN_INVALID, APPKEY_NULL, APPSECRET_NULL,
                APPRECEIVER_NULL, SERVER_TAIR_ERROR, SERVER_DEVICEID_INVALID, SERVER_APPKEY_INVALID, SERVER_PACKAGENAME_INVALID,
            };

            [JavaMethod ("valueOf", "(Ljava/lang/String;)Lcom/norvalia/accs/ErrorCode$INIT_ERROR;")]
            public static INIT_ERROR ValueOf (string name) => ValueOf (Values (), name);

            [JavaMethod ("getErrorCode", "()I")]
            public int GetErrorCode () => code;
        }
    }
}
