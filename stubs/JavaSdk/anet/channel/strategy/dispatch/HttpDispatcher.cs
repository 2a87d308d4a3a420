// Stand-in for the Java class anet.channel.strategy.dispatch.HttpDispatcher: keeps the hosts to
// dispatch and the listeners of dispatch events. The dispatch itself is a request to the AMDC
// server over the network, which has no stand-in here: every dispatch request ends as a DNSFAIL
// event, carrying the set of hosts, to each listener.
using System.Collections.Generic;
using System.Linq;
using Java.Interop;
using JavaSdk;

namespace anet.channel.strategy.dispatch
{
    [JavaClass ("anet/channel/strategy/dispatch/HttpDispatcher")]
    sealed class HttpDispatcher : JavaInstance
    {
        const string ON_EVENT = "(Lanet/channel/strategy/dispatch/DispatchEvent;)V";

        static readonly object sync = new object ();
        static readonly HashSet<string> initHosts = new HashSet<string> ();
        static HttpDispatcher instance;

        readonly List<JavaInstance> listeners = new List<JavaInstance> ();
        readonly HashSet<string> hosts = new HashSet<string> ();
        bool enabled = true;

        [JavaMethod ("getInstance", "()Lanet/channel/strategy/dispatch/HttpDispatcher;")]
        public static HttpDispatcher GetInstance ()
        {
            lock (sync) {
                if (instance == null) {
                    instance = (HttpDispatcher) JavaRuntime.Add (new HttpDispatcher ());
                    initHosts.UnionWith (DispatchConstants.initHostArray ?? new string [0]);
                }
                return instance;
            }
        }

        [JavaMethod ("setInitHosts", "(Ljava/util/List;)V")]
        public static void SetInitHosts (List<string> list)
        {
            if (list == null)
                return;
            lock (sync) {
                initHosts.Clear ();
                initHosts.UnionWith (list.Where (h => !string.IsNullOrEmpty (h)));
            }
        }

        [JavaMethod ("getInitHosts", "()Ljava/util/Set;")]
        public HashSet<string> GetInitHosts ()
        {
            lock (sync)
                return new HashSet<string> (initHosts);
        }

        /// <summary>Whether the init hosts differ from the ones saved before (comma-separated, sorted).</summary>
        [JavaMethod ("isInitHostsChanged", "(Ljava/lang/String;)Z")]
        public bool IsInitHostsChanged (string saved) => string.Join (",", GetInitHosts ().OrderBy (h => h)) != (saved ?? "");

        [JavaMethod ("setEnable", "(Z)V")]
        public void SetEnable (bool value) => enabled = value;

        /// <summary>New hosts are kept and dispatched.</summary>
        [JavaMethod ("addHosts", "(Ljava/util/List;)V")]
        public void AddHosts (List<string> list)
        {
            if (list == null)
                return;
            List<string> added;
            lock (sync)
                added = list.Where (h => !string.IsNullOrEmpty (h) && hosts.Add (h)).ToList ();
            if (added.Count > 0)
                SendAmdcRequest (added, 0);
        }

        [JavaMethod ("addListener", "(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V")]
        public void AddListener (JavaInstance listener)
        {
            lock (sync)
                if (listener != null && !listeners.Contains (listener))
                    listeners.Add (listener);
        }

        [JavaMethod ("removeListener", "(Lanet/channel/strategy/dispatch/HttpDispatcher$IDispatchEventListener;)V")]
        public void RemoveListener (JavaInstance listener)
        {
            lock (sync)
                listeners.Remove (listener);
        }

        /// <summary>Dispatches the hosts, unless dispatching is off or there are none.</summary>
        [JavaMethod ("sendAmdcRequest", "(Ljava/util/Set;I)V")]
        public void SendAmdcRequest (ICollection<string> requested, int times)
        {
            if (!enabled || requested == null || requested.Count == 0)
                return;
            var ev = (DispatchEvent) JavaRuntime.NewObject ("anet/channel/strategy/dispatch/DispatchEvent");
            ev.Init (DispatchEvent.DNSFAIL, Jvm.Set (requested));
            JavaInstance [] targets;
            lock (sync)
                targets = listeners.ToArray ();
            foreach (var l in targets)
                l.Call ("onEvent", ON_EVENT, ev);
        }

        /// <summary>A new environment: the hosts dispatched so far are dispatched again when added.</summary>
        [JavaMethod ("switchENV", "()V")]
        public void SwitchENV ()
        {
            lock (sync)
                hosts.Clear ();
        }
    }
}
