// Stand-in for the Java class anet.channel.Config and its Builder: a network configuration (app
// key, environment, security from the app secret or auth code, tag), built once and then found
// by app key and environment or by tag.
using System.Collections.Generic;
using System.Linq;
using anet.channel.entity;
using anet.channel.security;
using Java.Interop;
using JavaSdk;

namespace anet.channel
{
    [JavaClass ("anet/channel/Config")]
    sealed class Config : JavaInstance
    {
        static readonly Dictionary<string, Config> configs = new Dictionary<string, Config> ();

        [JavaField ("DEFAULT_CONFIG")]
        public static readonly Config DEFAULT_CONFIG = new Builder { tag = "[default]", appkey = "[default]" }.Build ();

        string appkey, tag;
        ENV env;
        JavaInstance security;

        [JavaMethod ("getAppkey", "()Ljava/lang/String;")]
        public string GetAppkey () => appkey;

        [JavaMethod ("getEnv", "()Lanet/channel/entity/ENV;")]
        public ENV GetEnv () => env;

        [JavaMethod ("getSecurity", "()Lanet/channel/security/ISecurity;")]
        public JavaInstance GetSecurity () => security;

        [JavaMethod ("getTag", "()Ljava/lang/String;")]
        public string GetTag () => tag;

        [JavaMethod ("getConfig", "(Ljava/lang/String;Lanet/channel/entity/ENV;)Lanet/channel/Config;")]
        public static Config GetConfig (string appkey, ENV env)
        {
            lock (configs)
                return configs.Values.FirstOrDefault (c => c.appkey == appkey && c.env == env);
        }

        [JavaMethod ("getConfigByTag", "(Ljava/lang/String;)Lanet/channel/Config;")]
        public static Config GetConfigByTag (string tag)
        {
            lock (configs)
                return tag != null && configs.TryGetValue (tag, out var c) ? c : null;
        }

        [JavaMethod ("toString", "()Ljava/lang/String;")]
        public override string ToString () => "Config [appkey=" + appkey + ", env=" + env + ", tag=" + tag + "]";

        [JavaClass ("anet/channel/Config$Builder")]
        public sealed class Builder : JavaInstance
        {
            internal string appkey, appSecret, authCode, tag;
            ENV env = ENV.ONLINE;

            [JavaMethod ("setAppkey", "(Ljava/lang/String;)Lanet/channel/Config$Builder;")]
            public Builder SetAppkey (string value) { appkey = value; return this; }

            [JavaMethod ("setAppSecret", "(Ljava/lang/String;)Lanet/channel/Config$Builder;")]
            public Builder SetAppSecret (string value) { appSecret = value; return this; }

            [JavaMethod ("setAuthCode", "(Ljava/lang/String;)Lanet/channel/Config$Builder;")]
            public Builder SetAuthCode (string value) { authCode = value; return this; }

            [JavaMethod ("setEnv", "(Lanet/channel/entity/ENV;)Lanet/channel/Config$Builder;")]
            public Builder SetEnv (ENV value) { env = value; return this; }

            [JavaMethod ("setTag", "(Ljava/lang/String;)Lanet/channel/Config$Builder;")]
            public Builder SetTag (string value) { tag = value; return this; }

            /// <summary>The config for the app key and environment; an equal one already built is
            /// returned again. The tag defaults to "appkey$ENV".</summary>
            [JavaMethod ("build", "()Lanet/channel/Config;")]
            public Config Build ()
            {
                if (string.IsNullOrEmpty (appkey))
                    throw new Java.Lang.RuntimeException ("appkey can not be null or empty!");
                if (env == null)
                    throw new Java.Lang.RuntimeException ("env can not be null!");
                var key = string.IsNullOrEmpty (tag) ? appkey + "$" + env : tag;
                lock (configs) {
                    if (configs.TryGetValue (key, out var old) && old.appkey == appkey && old.env == env)
                        return old;
                    var c = (Config) JavaRuntime.Add (new Config { appkey = appkey, env = env, tag = key });
                    if (!string.IsNullOrEmpty (appSecret) || !string.IsNullOrEmpty (authCode))
                        c.security = JavaRuntime.Add (new SecretSecurity (appSecret, authCode));
                    return configs [key] = c;
                }
            }
        }
    }
}
