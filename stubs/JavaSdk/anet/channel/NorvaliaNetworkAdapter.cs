// Stand-in for the Java class anet.channel.NorvaliaNetworkAdapter: starts the network library
// for the app once and keeps its context. The network stack it would start with the parameters
// given (sessions to the app's servers) has no stand-in here.
using Java.Interop;
using JavaSdk;

namespace anet.channel
{
    [JavaClass ("anet/channel/NorvaliaNetworkAdapter")]
    sealed class NorvaliaNetworkAdapter : JavaInstance
    {
        [JavaField ("isInited")]
        public static JavaInstance isInited = Jvm.Object ("java/util/concurrent/atomic/AtomicBoolean", false);

        /// <summary>The first call wins; later ones change nothing.</summary>
        [JavaMethod ("init", "(Landroid/content/Context;Ljava/util/HashMap;)V")]
        public static void Init (JavaInstance context, JavaInstance parameterMap)
        {
            var flag = isInited;
            lock (flag) {
                if (true.Equals (flag.Value))
                    return;
                flag.Value = true;
            }
            if (context != null)
                GlobalAppRuntimeInfo.SetContext (context);
        }
    }
}
