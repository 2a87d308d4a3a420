/*
 * Exposes the constant values of a Java class to managed code and binds that class as a JNI peer
 * type. The values are C# const fields, so reading one makes no JNI call and the compiler copies
 * the literal into each calling assembly. A changed value reaches callers only after they are
 * rebuilt, and nothing checks it against the Java side. The other members are peer plumbing: a
 * static JniPeerMembers table, keyed by the Java class path, supplies the class handle and the
 * member lookups. Creating an instance without an existing handle allocates and initializes a new
 * Java object through that same table.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Norvalia.Accs.Common {
/// <summary>
/// The fields fall into groups: intent action strings, command codes, compression and error codes,
/// map or extra keys prefixed Key, shared-preference file names and keys prefixed Sp, and target
/// strings. Numeric values repeat across groups. CommandBindApp, CompressGzip, NodeRear, OsAndroid,
/// ParseProtocolError and Preview are all 1, so a number has meaning only together with the field
/// it was read from. KeyAppSecret and SpAppSecret hold the same string, and changing one does not
/// change the other. Each Register name must stay equal to the Java field name it mirrors.
/// </summary>
[global::Android.Runtime.Register ("com/norvalia/accs/common/Constants", DoNotGenerateAcw=true)]
public class Constants : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_COMMAND']"
		[global::Android.Runtime.Register ("ACTION_COMMAND")]
		public const string ActionCommand = (string) "com.norvalia.accs.intent.action.COMMAND";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_CONNECT_INFO']"
		[global::Android.Runtime.Register ("ACTION_CONNECT_INFO")]
		public const string ActionConnectInfo = (string) "com.norvalia.accs.intent.action.CONNECTINFO";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_PING']"
		[global::Android.Runtime.Register ("ACTION_PING")]
		public const string ActionPing = (string) "org.agoo.android.intent.action.PING_V4";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_RECEIVE']"
		[global::Android.Runtime.Register ("ACTION_RECEIVE")]
		public const string ActionReceive = (string) "com.norvalia.accs.intent.action.RECEIVE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_SEND']"
		[global::Android.Runtime.Register ("ACTION_SEND")]
		public const string ActionSend = (string) "com.norvalia.accs.intent.action.SEND";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_START_FROM_AGOO']"
		[global::Android.Runtime.Register ("ACTION_START_FROM_AGOO")]
		public const string ActionStartFromAgoo = (string) "com.norvalia.accs.intent.action.START_FROM_AGOO";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='ACTION_START_SERVICE']"
		[global::Android.Runtime.Register ("ACTION_START_SERVICE")]
		public const string ActionStartService = (string) "com.norvalia.accs.intent.action.START_SERVICE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='CALL_BACK_NOT_REGISTERED']"
		[global::Android.Runtime.Register ("CALL_BACK_NOT_REGISTERED")]
		public const int CallBackNotRegistered = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='CLIENT_FLUSH_INTERVAL']"
		[global::Android.Runtime.Register ("CLIENT_FLUSH_INTERVAL")]
		public const long ClientFlushInterval = (long) 86400000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_ANTI_BRUSH']"
		[global::Android.Runtime.Register ("COMMAND_ANTI_BRUSH")]
		public const int CommandAntiBrush = (int) 104;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_BIND_APP']"
		[global::Android.Runtime.Register ("COMMAND_BIND_APP")]
		public const int CommandBindApp = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_BIND_SERVICE']"
		[global::Android.Runtime.Register ("COMMAND_BIND_SERVICE")]
		public const int CommandBindService = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_BIND_USER']"
		[global::Android.Runtime.Register ("COMMAND_BIND_USER")]
		public const int CommandBindUser = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_CONNECT_INFO']"
		[global::Android.Runtime.Register ("COMMAND_CONNECT_INFO")]
		public const int CommandConnectInfo = (int) 103;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_HANDSHAKE']"
		[global::Android.Runtime.Register ("COMMAND_HANDSHAKE")]
		public const int CommandHandshake = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_PING']"
		[global::Android.Runtime.Register ("COMMAND_PING")]
		public const int CommandPing = (int) 201;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_RECEIVE_DATA']"
		[global::Android.Runtime.Register ("COMMAND_RECEIVE_DATA")]
		public const int CommandReceiveData = (int) 101;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_ROUTING_ACK']"
		[global::Android.Runtime.Register ("COMMAND_ROUTING_ACK")]
		public const int CommandRoutingAck = (int) 106;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_SEND_DATA']"
		[global::Android.Runtime.Register ("COMMAND_SEND_DATA")]
		public const int CommandSendData = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_SEND_STATIST']"
		[global::Android.Runtime.Register ("COMMAND_SEND_STATIST")]
		public const int CommandSendStatist = (int) 102;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_UNBIND_APP']"
		[global::Android.Runtime.Register ("COMMAND_UNBIND_APP")]
		public const int CommandUnbindApp = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_UNBIND_SERVICE']"
		[global::Android.Runtime.Register ("COMMAND_UNBIND_SERVICE")]
		public const int CommandUnbindService = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMMAND_UNBIND_USER']"
		[global::Android.Runtime.Register ("COMMAND_UNBIND_USER")]
		public const int CommandUnbindUser = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMPRESS_GZIP']"
		[global::Android.Runtime.Register ("COMPRESS_GZIP")]
		public const int CompressGzip = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='COMPRESS_NONE']"
		[global::Android.Runtime.Register ("COMPRESS_NONE")]
		public const int CompressNone = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='DB_NAME']"
		[global::Android.Runtime.Register ("DB_NAME")]
		public const string DbName = (string) "accs.db";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='DB_VERSION']"
		[global::Android.Runtime.Register ("DB_VERSION")]
		public const int DbVersion = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const int Debug = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_ANTI_BRUSH_COOKIE']"
		[global::Android.Runtime.Register ("KEY_ANTI_BRUSH_COOKIE")]
		public const string KeyAntiBrushCookie = (string) "anti_brush_cookie";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_ANTI_BRUSH_RET']"
		[global::Android.Runtime.Register ("KEY_ANTI_BRUSH_RET")]
		public const string KeyAntiBrushRet = (string) "anti_brush_ret";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_APP_KEY']"
		[global::Android.Runtime.Register ("KEY_APP_KEY")]
		public const string KeyAppKey = (string) "appKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_APP_SECRET']"
		[global::Android.Runtime.Register ("KEY_APP_SECRET")]
		public const string KeyAppSecret = (string) "app_sercet";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_APP_VERSION']"
		[global::Android.Runtime.Register ("KEY_APP_VERSION")]
		public const string KeyAppVersion = (string) "appVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_APP_VERSION_CODE']"
		[global::Android.Runtime.Register ("KEY_APP_VERSION_CODE")]
		public const string KeyAppVersionCode = (string) "appVersionCode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_APP_VERSION_NAME']"
		[global::Android.Runtime.Register ("KEY_APP_VERSION_NAME")]
		public const string KeyAppVersionName = (string) "appVersionName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_BRAND']"
		[global::Android.Runtime.Register ("KEY_BRAND")]
		public const string KeyBrand = (string) "brand";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_BUSINESSID']"
		[global::Android.Runtime.Register ("KEY_BUSINESSID")]
		public const string KeyBusinessid = (string) "businessId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_CENTER_HOST']"
		[global::Android.Runtime.Register ("KEY_CENTER_HOST")]
		public const string KeyCenterHost = (string) "is_center_host";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_COMMAND']"
		[global::Android.Runtime.Register ("KEY_COMMAND")]
		public const string KeyCommand = (string) "command";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_CONFIG_TAG']"
		[global::Android.Runtime.Register ("KEY_CONFIG_TAG")]
		public const string KeyConfigTag = (string) "configTag";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_CONNECT_AVAILABLE']"
		[global::Android.Runtime.Register ("KEY_CONNECT_AVAILABLE")]
		public const string KeyConnectAvailable = (string) "connect_avail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_CONNECT_INFO']"
		[global::Android.Runtime.Register ("KEY_CONNECT_INFO")]
		public const string KeyConnectInfo = (string) "connect_info";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_CONN_TYPE']"
		[global::Android.Runtime.Register ("KEY_CONN_TYPE")]
		public const string KeyConnType = (string) "conn_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_DATA']"
		[global::Android.Runtime.Register ("KEY_DATA")]
		public const string KeyData = (string) "data";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_DATA_ID']"
		[global::Android.Runtime.Register ("KEY_DATA_ID")]
		public const string KeyDataId = (string) "dataId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_DEVICE_TOKEN']"
		[global::Android.Runtime.Register ("KEY_DEVICE_TOKEN")]
		public const string KeyDeviceToken = (string) "accsToken";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_ERROR_CODE']"
		[global::Android.Runtime.Register ("KEY_ERROR_CODE")]
		public const string KeyErrorCode = (string) "errorCode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_ERROR_DETAIL']"
		[global::Android.Runtime.Register ("KEY_ERROR_DETAIL")]
		public const string KeyErrorDetail = (string) "errorDetail";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_EXTS']"
		[global::Android.Runtime.Register ("KEY_EXTS")]
		public const string KeyExts = (string) "exts";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_EXT_TAG']"
		[global::Android.Runtime.Register ("KEY_EXT_TAG")]
		public const string KeyExtTag = (string) "extTag";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_FLAGS']"
		[global::Android.Runtime.Register ("KEY_FLAGS")]
		public const string KeyFlags = (string) "flags";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_FOUCE_BIND']"
		[global::Android.Runtime.Register ("KEY_FOUCE_BIND")]
		public const string KeyFouceBind = (string) "fouce_bind";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_FOUCE_DISABLE']"
		[global::Android.Runtime.Register ("KEY_FOUCE_DISABLE")]
		public const string KeyFouceDisable = (string) "fouce_disable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_HOST']"
		[global::Android.Runtime.Register ("KEY_HOST")]
		public const string KeyHost = (string) "host";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_HTTP_CODE']"
		[global::Android.Runtime.Register ("KEY_HTTP_CODE")]
		public const string KeyHttpCode = (string) "code";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_IMEI']"
		[global::Android.Runtime.Register ("KEY_IMEI")]
		public const string KeyImei = (string) "imei";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_IMSI']"
		[global::Android.Runtime.Register ("KEY_IMSI")]
		public const string KeyImsi = (string) "imsi";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_MODE']"
		[global::Android.Runtime.Register ("KEY_MODE")]
		public const string KeyMode = (string) "mode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_MODEL']"
		[global::Android.Runtime.Register ("KEY_MODEL")]
		public const string KeyModel = (string) "model";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_MONIROT']"
		[global::Android.Runtime.Register ("KEY_MONIROT")]
		public const string KeyMonirot = (string) "monitor";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_NEED_BUSINESS_ACK']"
		[global::Android.Runtime.Register ("KEY_NEED_BUSINESS_ACK")]
		public const string KeyNeedBusinessAck = (string) "bizAck";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_OS_TYPE']"
		[global::Android.Runtime.Register ("KEY_OS_TYPE")]
		public const string KeyOsType = (string) "osType";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_OS_VERSION']"
		[global::Android.Runtime.Register ("KEY_OS_VERSION")]
		public const string KeyOsVersion = (string) "os";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("KEY_PACKAGE_NAME")]
		public const string KeyPackageName = (string) "packageName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_PACKAGE_NAMES']"
		[global::Android.Runtime.Register ("KEY_PACKAGE_NAMES")]
		public const string KeyPackageNames = (string) "packageNames";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_PROXY_HOST']"
		[global::Android.Runtime.Register ("KEY_PROXY_HOST")]
		public const string KeyProxyHost = (string) "proxy_host";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_PROXY_PORT']"
		[global::Android.Runtime.Register ("KEY_PROXY_PORT")]
		public const string KeyProxyPort = (string) "proxy_port";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SDK_VERSION']"
		[global::Android.Runtime.Register ("KEY_SDK_VERSION")]
		public const string KeySdkVersion = (string) "sdkVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SECURITY_SIGN']"
		[global::Android.Runtime.Register ("KEY_SECURITY_SIGN")]
		public const string KeySecuritySign = (string) "sign";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SEND_REQDATA']"
		[global::Android.Runtime.Register ("KEY_SEND_REQDATA")]
		public const string KeySendReqdata = (string) "reqdata";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SEND_TYPE']"
		[global::Android.Runtime.Register ("KEY_SEND_TYPE")]
		public const string KeySendType = (string) "send_type";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SERVICE_ID']"
		[global::Android.Runtime.Register ("KEY_SERVICE_ID")]
		public const string KeyServiceId = (string) "serviceId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SID']"
		[global::Android.Runtime.Register ("KEY_SID")]
		public const string KeySid = (string) "sid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_SOURCE']"
		[global::Android.Runtime.Register ("KEY_SOURCE")]
		public const string KeySource = (string) "source";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_TARGET']"
		[global::Android.Runtime.Register ("KEY_TARGET")]
		public const string KeyTarget = (string) "target";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_TTID']"
		[global::Android.Runtime.Register ("KEY_TTID")]
		public const string KeyTtid = (string) "ttid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_TYPE_INAPP']"
		[global::Android.Runtime.Register ("KEY_TYPE_INAPP")]
		public const string KeyTypeInapp = (string) "type_inapp";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_USER_ID']"
		[global::Android.Runtime.Register ("KEY_USER_ID")]
		public const string KeyUserId = (string) "userInfo";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_VENDEROSNAME']"
		[global::Android.Runtime.Register ("KEY_VENDEROSNAME")]
		public const string KeyVenderosname = (string) "venderOsName";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='KEY_VENDEROSVERSION']"
		[global::Android.Runtime.Register ("KEY_VENDEROSVERSION")]
		public const string KeyVenderosversion = (string) "venderOsVersion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='MSG_DUPLICATION_ERROR']"
		[global::Android.Runtime.Register ("MSG_DUPLICATION_ERROR")]
		public const int MsgDuplicationError = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='NODE_REAR']"
		[global::Android.Runtime.Register ("NODE_REAR")]
		public const int NodeRear = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='OS_ANDROID']"
		[global::Android.Runtime.Register ("OS_ANDROID")]
		public const int OsAndroid = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='OTHER_ERRORS']"
		[global::Android.Runtime.Register ("OTHER_ERRORS")]
		public const int OtherErrors = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='PACKAGE_DUPLICATION_ERROR']"
		[global::Android.Runtime.Register ("PACKAGE_DUPLICATION_ERROR")]
		public const int PackageDuplicationError = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='PARSE_PROTOCOL_ERROR']"
		[global::Android.Runtime.Register ("PARSE_PROTOCOL_ERROR")]
		public const int ParseProtocolError = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='PORT']"
		[global::Android.Runtime.Register ("PORT")]
		public const int Port = (int) 443;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='PREVIEW']"
		[global::Android.Runtime.Register ("PREVIEW")]
		public const int Preview = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='PROTOCOL_VERSION']"
		[global::Android.Runtime.Register ("PROTOCOL_VERSION")]
		public const sbyte ProtocolVersion = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='RELEASE']"
		[global::Android.Runtime.Register ("RELEASE")]
		public const int Release = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SDK_VERSION_CODE']"
		[global::Android.Runtime.Register ("SDK_VERSION_CODE")]
		public const int SdkVersionCode = (int) 221;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SEND_TYPE_RES']"
		[global::Android.Runtime.Register ("SEND_TYPE_RES")]
		public const string SendTypeRes = (string) "res";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SHARED_FOLDER']"
		[global::Android.Runtime.Register ("SHARED_FOLDER")]
		public const string SharedFolder = (string) "accs";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SHARED_MESSAGE_ID_FILE']"
		[global::Android.Runtime.Register ("SHARED_MESSAGE_ID_FILE")]
		public const string SharedMessageIdFile = (string) "message";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_APPKEY_FILE_NAME']"
		[global::Android.Runtime.Register ("SP_APPKEY_FILE_NAME")]
		public const string SpAppkeyFileName = (string) "ACCS_SDK_APPKEY";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_APP_SECRET']"
		[global::Android.Runtime.Register ("SP_APP_SECRET")]
		public const string SpAppSecret = (string) "app_sercet";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_CHANNEL_FILE_NAME']"
		[global::Android.Runtime.Register ("SP_CHANNEL_FILE_NAME")]
		public const string SpChannelFileName = (string) "ACCS_SDK_CHANNEL";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_COOKIE_FILE_NAME']"
		[global::Android.Runtime.Register ("SP_COOKIE_FILE_NAME")]
		public const string SpCookieFileName = (string) "ACCS_COOKIE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_FILE_NAME']"
		[global::Android.Runtime.Register ("SP_FILE_NAME")]
		public const string SpFileName = (string) "ACCS_SDK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_APPKEY']"
		[global::Android.Runtime.Register ("SP_KEY_APPKEY")]
		public const string SpKeyAppkey = (string) "appkey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_BIND_SERVICE_ENABLE']"
		[global::Android.Runtime.Register ("SP_KEY_BIND_SERVICE_ENABLE")]
		public const string SpKeyBindServiceEnable = (string) "bind_service_enable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_COOKIE_SEC']"
		[global::Android.Runtime.Register ("SP_KEY_COOKIE_SEC")]
		public const string SpKeyCookieSec = (string) "cookie_sec";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_DEBUG_MODE']"
		[global::Android.Runtime.Register ("SP_KEY_DEBUG_MODE")]
		public const string SpKeyDebugMode = (string) "debug_mode";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_DEFAULT_APPKEY']"
		[global::Android.Runtime.Register ("SP_KEY_DEFAULT_APPKEY")]
		public const string SpKeyDefaultAppkey = (string) "defaultAppkey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_ELECTION_ENABLE']"
		[global::Android.Runtime.Register ("SP_KEY_ELECTION_ENABLE")]
		public const string SpKeyElectionEnable = (string) "election_enable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_HB_SMART_ENABLE']"
		[global::Android.Runtime.Register ("SP_KEY_HB_SMART_ENABLE")]
		public const string SpKeyHbSmartEnable = (string) "smart_hb_enable";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_LOAD_SO_TIMES']"
		[global::Android.Runtime.Register ("SP_KEY_LOAD_SO_TIMES")]
		public const string SpKeyLoadSoTimes = (string) "load_so_times";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_SERVICE_END']"
		[global::Android.Runtime.Register ("SP_KEY_SERVICE_END")]
		public const string SpKeyServiceEnd = (string) "service_end";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_SERVICE_START']"
		[global::Android.Runtime.Register ("SP_KEY_SERVICE_START")]
		public const string SpKeyServiceStart = (string) "service_start";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_TNET_LOG_OFF']"
		[global::Android.Runtime.Register ("SP_KEY_TNET_LOG_OFF")]
		public const string SpKeyTnetLogOff = (string) "tnet_log_off";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_UPDATE_DONE']"
		[global::Android.Runtime.Register ("SP_KEY_UPDATE_DONE")]
		public const string SpKeyUpdateDone = (string) "update_done";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_UPDATE_FOLDER']"
		[global::Android.Runtime.Register ("SP_KEY_UPDATE_FOLDER")]
		public const string SpKeyUpdateFolder = (string) "update_folder";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_UPDATE_VERSION']"
		[global::Android.Runtime.Register ("SP_KEY_UPDATE_VERSION")]
		public const string SpKeyUpdateVersion = (string) "update_verion";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_UTDID']"
		[global::Android.Runtime.Register ("SP_KEY_UTDID")]
		public const string SpKeyUtdid = (string) "utdid";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_KEY_VERSION']"
		[global::Android.Runtime.Register ("SP_KEY_VERSION")]
		public const string SpKeyVersion = (string) "version";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='SP_LOAD_SO_FILE_NAME']"
		[global::Android.Runtime.Register ("SP_LOAD_SO_FILE_NAME")]
		public const string SpLoadSoFileName = (string) "ACCS_LOAD_SO";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='TARGET_CONTROL']"
		[global::Android.Runtime.Register ("TARGET_CONTROL")]
		public const string TargetControl = (string) "3|dm|";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='TARGET_SERVICE']"
		[global::Android.Runtime.Register ("TARGET_SERVICE")]
		public const string TargetService = (string) "4|";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='TARGET_SERVICE_PRE']"
		[global::Android.Runtime.Register ("TARGET_SERVICE_PRE")]
		public const string TargetServicePre = (string) "2|";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='TARGET_SERVICE_ST']"
		[global::Android.Runtime.Register ("TARGET_SERVICE_ST")]
		public const string TargetServiceSt = (string) "4|sal|st";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='TRANSFER_MSG_ERROR']"
		[global::Android.Runtime.Register ("TRANSFER_MSG_ERROR")]
		public const int TransferMsgError = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='UPDATE_DEX_FILE']"
		[global::Android.Runtime.Register ("UPDATE_DEX_FILE")]
		public const string UpdateDexFile = (string) "accs.zip";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.norvalia.accs.common']/class[@name='Constants']/field[@name='UT_OFF']"
		[global::Android.Runtime.Register ("UT_OFF")]
		public const bool UtOff = (bool) false;
	
	/// <summary>
	/// Returns the JNI handle of the bound Java class from the shared _members table rather than
	/// looking it up again. The new modifier hides the inherited class_ref, so code in this
	/// assembly that names Constants.class_ref gets this class and not the Java.Lang.Object class.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Per-type table that links the Java class path to the managed type and holds the class
	/// reference and method lookups. Every property and constructor below goes through it. Because
	/// it is static and readonly, all instances share one table. The path string must match the
	/// Register path on the class, or lookups would target a different Java class.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/norvalia/accs/common/Constants", typeof (Constants));

	/// <summary>
	/// Hands the runtime the shared table, so instance-level JNI calls resolve against this class's
	/// lookups rather than those of Java.Lang.Object. The attributes only hide the property from
	/// debuggers and from ordinary editor completion.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Every instance returns the same static object, so no per-instance lookup state exists.
		get { return _members; }
	}

	/// <summary>
	/// The binding runtime treats this class handle as the boundary for this type when it decides
	/// how to dispatch a JNI call on an instance. It is the same handle that class_ref returns.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Managed counterpart of ThresholdClass. It is the type registered in _members, so it stays
	/// Constants even when the runtime object is a subclass, unlike GetType().
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Activation constructor that wraps a Java object which already exists. The transfer value
	/// tells the base class what to do with the passed reference, such as taking over a local
	/// reference or leaving it with the caller. No new Java object is created here.
	/// </summary>
	protected Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Creates a new Java instance through its no-argument constructor and binds it to this managed
	/// object. The base call passes IntPtr.Zero with DoNotTransfer, so the base class binds nothing
	/// and the body decides whether a Java object still has to be made.
	/// </summary>
	[Register (".ctor", "()V", "")]
	public unsafe Constants ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means a Java object was already attached during construction. Returning
		// here avoids allocating a second Java object and replacing the first.
		if (Handle != IntPtr.Zero)
			return;
		// JNI signature of a constructor that takes no parameters and returns void. It selects
		// which Java constructor runs and is the lookup key for both the start and finish calls.
		const string __id = "()V";
		// Starts the two-step creation and returns a local reference to the new Java object.
		// GetType() is passed instead of typeof(Constants) so that a managed subclass is created
		// as its own type. The null means no constructor arguments.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		// Binds the new object to this peer before creation finishes, so the finishing call can
		// reach it through Handle. TransferLocalRef hands ownership of the local reference to the
		// base class, so it must not be released again here.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Completes creation with the same signature key and no arguments. After this call the
		// instance can be used from both managed and Java code.
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}
}
}
