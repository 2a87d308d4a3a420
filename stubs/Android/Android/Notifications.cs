// Stand-in for android.app's system-facing classes: notifications (printed to standard output
// and kept by id for the launcher and the tests), their channels, PendingIntent, and
// ActivityManager (the running processes: this one).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    /// <summary>
    /// Stands in for Android's notification, channel, pending-intent and running-process classes.
    /// NotificationManager keeps posted notifications and channels in static tables shared by all
    /// its instances. It counts, per id, how many foreground services hold a notification, so
    /// Cancel and CancelAll leave it until StopForeground drops the last hold.
    /// </summary>
    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        AutoCancel = 16,
        NoClear = 32,
        ForegroundService = 64,
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
    }

    [Register ("android/app/Notification", DoNotGenerateAcw = true)]
    public class Notification : Java.Lang.Object
    {
        public int Icon;
        public NotificationFlags Flags;
        public PendingIntent ContentIntent;

        public Bundle Extras { get; } = new Bundle ();

        public string ChannelId { get; private set; }

        public override string ToString () => Extras.GetString ("android.title") + " — " + Extras.GetString ("android.text");

        [Register ("android/app/Notification$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification ();

            public Builder (Context context) { }

            public Builder (Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetContentTitle (string title)
            {
                notification.Extras.PutString ("android.title", title);
                return this;
            }

            public Builder SetContentTitle (Java.Lang.ICharSequence title) => SetContentTitle (title?.ToString ());

            public Builder SetContentText (string text)
            {
                notification.Extras.PutString ("android.text", text);
                return this;
            }

            public Builder SetContentText (Java.Lang.ICharSequence text) => SetContentText (text?.ToString ());

            public Builder SetContentIntent (PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Notification Build () => notification;
        }
    }

    [Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel (string id, Java.Lang.ICharSequence name, NotificationImportance importance)
        {
            Id = id;
            Name = name?.ToString ();
            Importance = importance;
        }

        public NotificationChannel (string id, string name, NotificationImportance importance) : this (id, new Java.Lang.String (name), importance) { }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public int LightColor { get; set; }
        public bool ShouldShowLights { get; private set; }
        public bool ShouldVibrate { get; private set; }
        public long [] VibrationPattern { get; private set; }

        public void EnableLights (bool lights) => ShouldShowLights = lights;

        public void EnableVibration (bool vibration) => ShouldVibrate = vibration;

        public void SetVibrationPattern (long [] pattern) => VibrationPattern = pattern;
    }

    /// <summary>The status bar: notifications are printed when posted and kept by id until cancelled.</summary>
    [Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
    public class NotificationManager : Java.Lang.Object
    {
        static readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification> ();
        static readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

        /// <summary>The notifications shown now, by id.</summary>
        public static IReadOnlyDictionary<int, Notification> Posted {
            get {
                lock (posted)
                    return new Dictionary<int, Notification> (posted);
            }
        }

        public static IReadOnlyDictionary<string, NotificationChannel> Channels {
            get {
                lock (channels)
                    return new Dictionary<string, NotificationChannel> (channels);
            }
        }

        /// <summary>Shows the notification under its id (printed when it is new there).</summary>
        public void Notify (int id, Notification notification)
        {
            lock (posted) {
                // Posting the same object again under its id does nothing here, while Android
                // updates the shown notification.
                if (posted.TryGetValue (id, out var shown) && shown == notification)
                    return;
                // The channel is not checked here, while Android 8 and later drop a notification
                // whose channel was never created.
                posted [id] = notification;
            }
            Console.WriteLine ("Notification " + id + ": " + notification);
        }

        public void CreateNotificationChannel (NotificationChannel channel)
        {
            // A channel with an existing id is replaced whole here, while Android keeps that
            // channel's importance and other settings and updates only its name and description.
            lock (channels)
                channels [channel.Id] = channel;
        }

        /// <summary>The ids of running foreground services' notifications: cancelling does not take them away.</summary>
        static readonly Dictionary<int, int> foreground = new Dictionary<int, int> ();

        internal static void StartForeground (int id)
        {
            lock (posted)
                foreground [id] = foreground.TryGetValue (id, out var n) ? n + 1 : 1;
        }

        /// <summary>A foreground service stopped: its notification goes once no other service holds it.</summary>
        internal static void StopForeground (int id)
        {
            lock (posted) {
                if (!foreground.TryGetValue (id, out var n))
                    return;
                if (n > 1)
                    foreground [id] = n - 1;
                else {
                    foreground.Remove (id);
                    posted.Remove (id);
                }
            }
        }

        public void Cancel (int id)
        {
            lock (posted)
                if (!foreground.ContainsKey (id))
                    posted.Remove (id);
        }

        public void CancelAll ()
        {
            lock (posted)
                foreach (var id in posted.Keys.Where (id => !foreground.ContainsKey (id)).ToArray ())
                    posted.Remove (id);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    /// <summary>An intent the system sends later on the app's behalf (a notification tap).</summary>
    [Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent intent;
        readonly bool broadcast;

        PendingIntent (Intent intent, bool broadcast)
        {
            this.intent = intent;
            this.broadcast = broadcast;
        }

        /// <summary>
        /// The request code and flags are ignored here, so OneShot does not stop a second Send as
        /// it does on Android.
        /// </summary>
        public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent, false);

        public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent, true);

        public void Send ()
        {
            if (broadcast)
                Application.Context.SendBroadcast (intent);
            else
                Application.Context.StartActivity (intent);
        }
    }

    /// <summary>The app runs as one process, named after its package.</summary>
    [Register ("android/app/ActivityManager", DoNotGenerateAcw = true)]
    public class ActivityManager : Java.Lang.Object
    {
        public IList<RunningAppProcessInfo> RunningAppProcesses
            => new List<RunningAppProcessInfo> { new RunningAppProcessInfo { Pid = Process.MyPid (), ProcessName = AppPackage.Name } };

        [Register ("android/app/ActivityManager$RunningAppProcessInfo", DoNotGenerateAcw = true)]
        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public int Pid;
            public string ProcessName;
        }
    }
}
