// Stand-in for the Java class anet.channel.strategy.dispatch.DispatchConstants: the dispatch
// (AMDC) server's domain and fixed addresses for each environment (online, pre-release, test, in
// the order of ENV), and the hosts to dispatch at start. None is set until the app sets it.
using System;
using System.Linq;
using anet.channel.entity;
using Java.Interop;

namespace anet.channel.strategy.dispatch
{
    [JavaClass ("anet/channel/strategy/dispatch/DispatchConstants")]
    sealed class DispatchConstants : JavaInstance
    {
        [JavaField ("AMDC_SERVER_FIX_IP")] public static string [] [] AMDC_SERVER_FIX_IP;
        [JavaField ("initHostArray")] public static string [] initHostArray;

        static string [] amdcServerDomain;

        static int EnvIndex => GlobalAppRuntimeInfo.GetEnv ().Ordinal;

        [JavaMethod ("setAmdcServerDomain", "([Ljava/lang/String;)V")]
        public static void SetAmdcServerDomain (string [] domains) => amdcServerDomain = domains;

        [JavaMethod ("setAmdcServerFixIp", "([[Ljava/lang/String;)V")]
        public static void SetAmdcServerFixIp (string [] [] ips) => AMDC_SERVER_FIX_IP = ips;

        [JavaMethod ("getAmdcServerDomain", "()Ljava/lang/String;")]
        public static string GetAmdcServerDomain ()
        {
            var domains = amdcServerDomain;
            return domains != null && EnvIndex < domains.Length ? domains [EnvIndex] : null;
        }

        [JavaMethod ("getAmdcServerFixIp", "()[Ljava/lang/String;")]
        public static string [] GetAmdcServerFixIp ()
        {
            var ips = AMDC_SERVER_FIX_IP;
            return ips != null && EnvIndex < ips.Length ? ips [EnvIndex] : null;
        }

        /// <summary>Whether the host is the dispatch server's domain in any environment.</summary>
        [JavaMethod ("isAmdcServerDomain", "(Ljava/lang/String;)Z")]
        public static bool IsAmdcServerDomain (string host)
            => host != null && (amdcServerDomain?.Contains (host, StringComparer.OrdinalIgnoreCase) ?? false);
    }
}
