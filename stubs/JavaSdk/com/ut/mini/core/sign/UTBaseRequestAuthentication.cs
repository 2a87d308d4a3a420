// Stand-in for the Java class com.ut.mini.core.sign.UTBaseRequestAuthentication: signs the
// analytics requests of an app with its app secret. The sign is the MD5, in hex, of the text to
// sign followed by the secret.
using anet.channel.util;
using Java.Interop;

namespace com.ut.mini.core.sign
{
    [JavaClass ("com/ut/mini/core/sign/UTBaseRequestAuthentication", Implements = new [] { "com/ut/mini/core/sign/IUTRequestAuthentication" })]
    sealed class UTBaseRequestAuthentication : JavaInstance
    {
        string appkey, appSecret;
        bool isEncode;

        [JavaMethod ("<init>", "(Ljava/lang/String;Ljava/lang/String;)V")]
        public void Init (string appkey, string appSecret) => Init (appkey, appSecret, false);

        /// <summary>isEncode tells the server whether the request body is encoded.</summary>
        [JavaMethod ("<init>", "(Ljava/lang/String;Ljava/lang/String;Z)V")]
        public void Init (string appkey, string appSecret, bool isEncode)
        {
            this.appkey = appkey;
            this.appSecret = appSecret;
            this.isEncode = isEncode;
        }

        [JavaMethod ("getAppkey", "()Ljava/lang/String;")]
        public string GetAppkey () => appkey;

        [JavaMethod ("getAppSecret", "()Ljava/lang/String;")]
        public string GetAppSecret () => appSecret;

        [JavaMethod ("isEncode", "()Z")]
        public bool IsEncode () => isEncode;

        /// <summary>Null when there is nothing to sign or no secret to sign with.</summary>
        [JavaMethod ("getSign", "(Ljava/lang/String;)Ljava/lang/String;")]
        public string GetSign (string toBeSigned)
            => toBeSigned == null || appSecret == null ? null : StringUtils.Md5ToHex (toBeSigned + appSecret);
    }
}
