// Stand-in for the Java implementation of anet.channel.security.ISecurity that a Config carries:
// the app secret or auth code the config was built with.
using Java.Interop;

namespace anet.channel.security
{
    [JavaClass ("anet/channel/security/SecretSecurity", Implements = new [] { "anet/channel/security/ISecurity" })]
    sealed class SecretSecurity : JavaInstance
    {
        public SecretSecurity () { }
        public SecretSecurity (string appSecret, string authCode) { AppSecret = appSecret; AuthCode = authCode; }
        public string AppSecret { get; }
        public string AuthCode { get; }
    }
}
