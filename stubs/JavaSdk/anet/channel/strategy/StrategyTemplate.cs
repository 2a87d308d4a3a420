// Stand-in for the Java class anet.channel.strategy.StrategyTemplate: the connection protocol
// registered for each host.
using System.Collections.Generic;
using Java.Interop;

namespace anet.channel.strategy
{
    [JavaClass ("anet/channel/strategy/StrategyTemplate")]
    sealed class StrategyTemplate : JavaInstance
    {
        static readonly StrategyTemplate instance = (StrategyTemplate) JavaRuntime.Add (new StrategyTemplate ());

        readonly Dictionary<string, JavaInstance> protocols = new Dictionary<string, JavaInstance> ();

        [JavaMethod ("getInstance", "()Lanet/channel/strategy/StrategyTemplate;")]
        public static StrategyTemplate GetInstance () => instance;

        /// <summary>A null protocol removes the host's.</summary>
        [JavaMethod ("registerConnProtocol", "(Ljava/lang/String;Lanet/channel/strategy/ConnProtocol;)V")]
        public void RegisterConnProtocol (string host, JavaInstance protocol)
        {
            if (string.IsNullOrEmpty (host))
                return;
            lock (protocols)
                if (protocol == null)
                    protocols.Remove (host);
                else
                    protocols [host] = protocol;
        }

        [JavaMethod ("getConnProtocol", "(Ljava/lang/String;)Lanet/channel/strategy/ConnProtocol;")]
        public JavaInstance GetConnProtocol (string host)
        {
            lock (protocols)
                return host != null && protocols.TryGetValue (host, out var p) ? p : null;
        }
    }
}
