/*
 * Runs a download-notification service kept in the foreground. StartService launches it, using
 * StartForegroundService on Android O and later. Its OnCreate promotes it through
 * StartServiceForeground, which sets up the notification channel and shows the ongoing
 * notification. ChangeNotify later replaces that same notification through the shared id, showing
 * progress text at most once every two seconds, and a task started in OnCreate loops for as long
 * as the process lives.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Java.Net;
using Newtonsoft.Json.Linq;
using Org.Json;


namespace SuperBrowser.App
{
    [Service(Label = "@string/app_name",Name = "com.welvozo.smanager.ForegroundService")]
    public class ForegroundService : Service
    {
        /// <summary>
        /// One id for every Notify and StartForeground call, so each update replaces the single
        /// ongoing notification instead of adding another.
        /// </summary>
        public static int NOTIFICATION_ID { get; private set; } = 56723;
        /// <summary>
        /// Any exception from starting the service is caught and dropped, so callers get no sign of
        /// failure.
        /// </summary>
        public static void StartService()
        {
            try
            {
                var intent = new Intent(AndroidApp.This, typeof(ForegroundService));
                // From Android O, a service started this way must call StartForeground soon
                // afterwards, which its OnCreate does.
                if (Android.OS.Build.VERSION.SdkInt>=BuildVersionCodes.O)
                {
                    AndroidApp.This.StartForegroundService(intent);
                }else
                {
                    AndroidApp.This.StartService(intent);
                }


            }
            catch
            {
            }
        }
        static NotificationManager sManager = null;
        /// <summary>
        /// Tick count, in milliseconds, of the last progress text shown; ChangeNotify uses it to
        /// throttle updates.
        /// </summary>
        static int sTick = System.Environment.TickCount;
        static NotificationManager GetNotificationManager()
        {
            if (sManager == null)
            {
                sManager = (NotificationManager)AndroidApp.This.GetSystemService(Context.NotificationService);
            }
            return sManager;
        }
        public static void ChangeNotify(string msg)
        {
            var manager = GetNotificationManager();

            string content;
            // FAILURE and FINISHED always show the start text, bypass the throttle and leave the
            // timer as it is. Other text is dropped within 2000 ms of the last one shown: with
            // sTick at 10000, a call at 11500 returns, while one at 12100 is shown and moves sTick
            // to 12100.
            if (msg == "FAILURE" || msg == "FINISHED")
            {
                content = AndroidApp.This.GetString(Resource.String.donwload_start);
            }
            else if(System.Environment.TickCount- sTick<2000)
            {
                return;
            }else
            {
                content = msg;
                sTick = System.Environment.TickCount;
            }

            var notify = GetNotification(content, AndroidApp.This.GetString(Resource.String.donwload));
            manager.Notify(NOTIFICATION_ID, notify);
        }
        /// <summary>
        /// Returning null means the service cannot be bound and runs only as a started service.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        static Android.App.Notification GetNotification(string title, string text)
        {
            // The "channel" id must match the channel created in StartServiceForeground on O and
            // later; before O the builder takes no channel.
            var notification = (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O ? new Notification.Builder(AndroidApp.This, "channel") : new Notification.Builder(AndroidApp.This))
                       .SetContentTitle(title)
                       .SetContentText(text)                       
                       .Build();
            notification.Icon = Resource.Mipmap.icon;
            // Replaces the flags set by Build with OngoingEvent, which keeps the user from swiping
            // the notification away.
            notification.Flags = NotificationFlags.OngoingEvent;

            //添加一个无效activity，并且立即finish防止服务被杀
            Intent resultIntent = new Intent(AndroidApp.This, typeof(KeepAliveActivity));
            // Tapping the notification opens KeepAliveActivity with this extra; NewTask is needed
            // because the start does not come from an activity.
            resultIntent.PutExtra("From", "KeepAliveService");
            resultIntent.SetFlags(ActivityFlags.NewTask);
            // Request code 0 and the same flags, so repeated calls reuse the same pending intent;
            // from Android 12 the intent must say whether it is mutable.
            var resultPendingIntent = PendingIntent.GetActivity(AndroidApp.This, 0, resultIntent, PendingIntentFlags.Immutable);
            notification.ContentIntent = resultPendingIntent;
            return notification;
        }

        //拉起自身的前台服务
        public static void StartServiceForeground(Android.App.Service service)
        {
            try
            {
                NotificationManager manager = GetNotificationManager();

                if (manager != null)
                {
                    var notification = GetNotification(service.GetString(Resource.String.donwload_start), service.GetString(Resource.String.donwload));
                    // Before O no StartForeground call is made, and the notification is only
                    // posted.
                    if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        // Min importance keeps the notification quiet; creating a channel whose id
                        // already exists is allowed, so repeated calls reuse it.
                        var chanel = new NotificationChannel("channel", "KeepAliveService", NotificationImportance.Min);

                        manager.CreateNotificationChannel(chanel);
                        service.StartForeground(NOTIFICATION_ID, notification);
                    }
                    manager.Notify(NOTIFICATION_ID, notification);
                }
            }
            catch
            {
            }
        }

        //确保长期运行
        public override void OnCreate()
        {
            base.OnCreate();
            //拉起永远不会停止的通知
            StartServiceForeground(this);

            // The task sleeps in one-second steps and never returns.
            Task.Run(() =>
            {
                while (true)
                {
                    Java.Lang.Thread.Sleep(1000);
                }
        });
        }
    }
}
