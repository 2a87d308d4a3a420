// Stand-in for the Java service com.norvalia.accs.data.MsgDistributeService, which hands the
// messages of the accs push channel to the app. The push channel has no stand-in here: the
// service offers no binder, so nothing can bind to it.
using Java.Interop;

namespace com.norvalia.accs.data
{
    [JavaClass ("com/norvalia/accs/data/MsgDistributeService")]
    sealed class MsgDistributeService : JavaInstance
    {
        [JavaMethod ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;")]
        public JavaInstance OnBind (JavaInstance intent) => null;
    }
}
