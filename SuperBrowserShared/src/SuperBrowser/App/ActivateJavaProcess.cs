/*
 * Init starts AliyunPushProcess, a service that runs in its own ":channel" process; OnBind returns
 * null, so it can be started but not bound.
 */
using Android.App;
using Android.Content;

namespace SuperBrowser.App
{
    public class ActivateJavaProcess
    {
        public static void Init(Context context)
        {
            context.StartService(new Intent(context, typeof(AliyunPushProcess)));
        }
    }

    [Service(Process = ":channel")]
    public class AliyunPushProcess : Service
    {
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            return null;
        }
    }
}
