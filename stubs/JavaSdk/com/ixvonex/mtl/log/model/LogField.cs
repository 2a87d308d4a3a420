// Stand-in for the Java enum com.ixvonex.mtl.log.model.LogField: the fields of a log record.
using Java.Interop;
using JavaSdk;

namespace com.ixvonex.mtl.log.model
{
    [JavaClass ("com/ixvonex/mtl/log/model/LogField")]
    sealed class LogField : JavaEnum
    {
        [JavaField ("ACCESS")] public static readonly LogField ACCESS = Constant<LogField> ("ACCESS", 0);
        [JavaField ("ACCESS_SUBTYPE")] public static readonly LogField ACCESS_SUBTYPE = Constant<LogField> ("ACCESS_SUBTYPE", 1);
        [JavaField ("APPKEY")] public static readonly LogField APPKEY = Constant<LogField> ("APPKEY", 2);
        [JavaField ("APPVERSION")] public static readonly LogField APPVERSION = Constant<LogField> ("APPVERSION", 3);
        [JavaField ("ARG1")] public static readonly LogField ARG1 = Constant<LogField> ("ARG1", 4);
        [JavaField ("ARG2")] public static readonly LogField ARG2 = Constant<LogField> ("ARG2", 5);
        [JavaField ("ARG3")] public static readonly LogField ARG3 = Constant<LogField> ("ARG3", 6);
        [JavaField ("ARGS")] public static readonly LogField ARGS = Constant<LogField> ("ARGS", 7);
        [JavaField ("BRAND")] public static readonly LogField BRAND = Constant<LogField> ("BRAND", 8);
        [JavaField ("CARRIER")] public static readonly LogField CARRIER = Constant<LogField> ("CARRIER", 9);
        [JavaField ("CHANNEL")] public static readonly LogField CHANNEL = Constant<LogField> ("CHANNEL", 10);
        [JavaField ("DEVICE_MODEL")] public static readonly LogField DEVICE_MODEL = Constant<LogField> ("DEVICE_MODEL", 11);
        [JavaField ("EVENTID")] public static readonly LogField EVENTID = Constant<LogField> ("EVENTID", 12);
        [JavaField ("IMEI")] public static readonly LogField IMEI = Constant<LogField> ("IMEI", 13);
        [JavaField ("IMSI")] public static readonly LogField IMSI = Constant<LogField> ("IMSI", 14);
        [JavaField ("LANGUAGE")] public static readonly LogField LANGUAGE = Constant<LogField> ("LANGUAGE", 15);
        [JavaField ("LL_USERID")] public static readonly LogField LL_USERID = Constant<LogField> ("LL_USERID", 16);
        [JavaField ("LL_USERNICK")] public static readonly LogField LL_USERNICK = Constant<LogField> ("LL_USERNICK", 17);
        [JavaField ("OS")] public static readonly LogField OS = Constant<LogField> ("OS", 18);
        [JavaField ("OSVERSION")] public static readonly LogField OSVERSION = Constant<LogField> ("OSVERSION", 19);
        [JavaField ("PAGE")] public static readonly LogField PAGE = Constant<LogField> ("PAGE", 20);
        [JavaField ("RECORD_TIMESTAMP")] public static readonly LogField RECORD_TIMESTAMP = Constant<LogField> ("RECORD_TIMESTAMP", 21);
        [JavaField ("RESERVE2")] public static readonly LogField RESERVE2 = Constant<LogField> ("RESERVE2", 22);
        [JavaField ("RESERVE3")] public static readonly LogField RESERVE3 = Constant<LogField> ("RESERVE3", 23);
        [JavaField ("RESERVE4")] public static readonly LogField RESERVE4 = Constant<LogField> ("RESERVE4", 24);
        [JavaField ("RESERVE5")] public static readonly LogField RESERVE5 = Constant<LogField> ("RESERVE5", 25);
        [JavaField ("RESERVES")] public static readonly LogField RESERVES = Constant<LogField> ("RESERVES", 26);
        [JavaField ("RESOLUTION")] public static readonly LogField RESOLUTION = Constant<LogField> ("RESOLUTION", 27);
        [JavaField ("SDKTYPE")] public static readonly LogField SDKTYPE = Constant<LogField> ("SDKTYPE", 28);
        [JavaField ("SDKVERSION")] public static readonly LogField SDKVERSION = Constant<LogField> ("SDKVERSION", 29);
        [JavaField ("START_SESSION_TIMESTAMP")] public static readonly LogField START_SESSION_TIMESTAMP = Constant<LogField> ("START_SESSION_TIMESTAMP", 30);
        [JavaField ("USERID")] public static readonly LogField USERID = Constant<LogField> ("USERID", 31);
        [JavaField ("USERNICK")] public static readonly LogField USERNICK = Constant<LogField> ("USERNICK", 32);
        [JavaField ("UTDID")] public static readonly LogField UTDID = Constant<LogField> ("UTDID", 33);

        [JavaMethod ("values", "()[Lcom/ixvonex/mtl/log/model/LogField;")]
        public static LogField [] Values () => new [] {
            ACCESS, ACCESS_SUBTYPE, APPKEY, APPVERSION, ARG1, ARG2, ARG3, ARGS,
            BRAND, CARRIER, CHANNEL, DEVICE_MODEL, EVENTID, IMEI, IMSI, LANGUAGE,
            LL_USERID, LL_USERNICK, OS, OSVERSION, PAGE, RECORD_TIMESTAMP, RESERVE2, RESERVE3,
            RESERVE4, RESERVE5, RESERVES, RESOLUTION, SDKTYPE, SDKVERSION, START_SESSION_TIMESTAMP, USERID,
            USERNICK, UTDID
        };

        [JavaMethod ("valueOf", "(Ljava/lang/String;)Lcom/ixvonex/mtl/log/model/LogField;")]
        public static LogField ValueOf (string name) => ValueOf (Values (), name);
    }
}
