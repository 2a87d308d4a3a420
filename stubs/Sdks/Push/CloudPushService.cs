// Stand-in for the push SDK (Com.Ixvonex.Sdk.Android.Push): the device's registration, tags,
// aliases and account are kept in memory, each call answering on the SDK's own thread as the SDK
// does. There is no push server: Deliver is the server's side, which sends a notification to a
// target (the device id, the bound account, an alias or a tag); the SDK shows it and tells the
// app's MessageReceiver, and opening it tells the receiver again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Com.Ixvonex.Sdk.Android.Push.Noonesdk;

namespace Com.Ixvonex.Sdk.Android.Push
{
    public interface ICommonCallback
    {
        void OnSuccess (string response);
        void OnFailed (string errorCode, string errorMessage);
    }

    public interface ICloudPushService
    {
        void Register (global::Android.Content.Context context, ICommonCallback callback);
        void ListTags (int target, ICommonCallback callback);
        void BindTag (int target, string [] tags, string alias, ICommonCallback callback);
        void UnbindTag (int target, string [] tags, string alias, ICommonCallback callback);
        void BindAccount (string account, ICommonCallback callback);
        void UnbindAccount (ICommonCallback callback);
        void AddAlias (string alias, ICommonCallback callback);
        void RemoveAlias (string alias, ICommonCallback callback);
        void ClearNotifications ();
    }

    /// <summary>Receives the SDK's notifications and messages: a subclass declared as the app's receiver.</summary>
    public abstract class MessageReceiver : global::Android.Content.BroadcastReceiver
    {
        internal const string ActionReceived = "com.ixvonex.push.NOTIFICATION_RECEIVED";
        internal const string ActionOpened = "com.ixvonex.push.NOTIFICATION_OPENED";
        internal const string ActionRemoved = "com.ixvonex.push.NOTIFICATION_REMOVED";

        public override void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            var title = intent.GetStringExtra ("title");
            var summary = intent.GetStringExtra ("summary");
            var extras = intent.GetStringExtra ("extraMap");
            switch (intent.Action) {
            case ActionReceived:
                OnNotification (context, title, summary, JsonSerializer.Deserialize<Dictionary<string, string>> (extras ?? "{}"));
                break;
            case ActionOpened:
                OnNotificationOpened (context, title, summary, extras);
                break;
            case ActionRemoved:
                OnNotificationRemoved (context, intent.GetStringExtra ("messageId"));
                break;
            }
        }

        protected virtual void OnNotification (global::Android.Content.Context context, string title, string summary, IDictionary<string, string> extraMap) { }

        protected virtual void OnMessage (global::Android.Content.Context context, Notification.CPushMessage cPushMessage) { }

        protected virtual void OnNotificationOpened (global::Android.Content.Context context, string title, string summary, string extraMap) { }

        protected virtual void OnNotificationClickedWithNoAction (global::Android.Content.Context context, string title, string summary, string extraMap) { }

        protected virtual void OnNotificationReceivedInApp (global::Android.Content.Context context, string title, string summary, IDictionary<string, string> extraMap, int openType, string openActivity, string openUrl) { }

        protected virtual void OnNotificationRemoved (global::Android.Content.Context context, string messageId) { }
    }
}

namespace Com.Ixvonex.Sdk.Android.Push.Notification
{
    public class CPushMessage
    {
    }
}

namespace Com.Ixvonex.Sdk.Android.Push.Noonesdk
{
    public static class PushServiceFactory
    {
        static CloudPushService service;

        public static void Init (global::Android.Content.Context context)
        {
            lock (typeof (PushServiceFactory))
                service ??= new CloudPushService (context.ApplicationContext ?? context);
        }

        /// <summary>The service, once Init has run (null before).</summary>
        public static ICloudPushService CloudPushService => service;

        /// <summary>The same service with what it keeps (the device's side of the push server).</summary>
        public static CloudPushService Device => service;
    }

    public sealed class CloudPushService : ICloudPushService
    {
        readonly object sync = new object ();
        readonly global::Android.Content.Context context;
        readonly HashSet<string> tags = new HashSet<string> ();
        readonly HashSet<string> aliases = new HashSet<string> ();
        readonly List<int> shown = new List<int> ();
        int nextId = 1000;

        internal CloudPushService (global::Android.Content.Context context) { this.context = context; }

        public string DeviceId { get; private set; }

        public string Account {
            get {
                lock (sync)
                    return account;
            }
        }

        string account;

        public IReadOnlyCollection<string> Tags {
            get {
                lock (sync)
                    return tags.ToArray ();
            }
        }

        public IReadOnlyCollection<string> Aliases {
            get {
                lock (sync)
                    return aliases.ToArray ();
            }
        }

        /// <summary>Answers on the SDK's thread, as the SDK does.</summary>
        static void Answer (ICommonCallback callback, Func<string> call)
        {
            Task.Run (() => {
                string response;
                try {
                    response = call ();
                } catch (InvalidOperationException e) {
                    callback?.OnFailed ("PUSH_10001", e.Message);
                    return;
                }
                callback?.OnSuccess (response);
            });
        }

        void RequireRegistered ()
        {
            if (DeviceId == null)
                throw new InvalidOperationException ("The device is not registered");
        }

        public void Register (global::Android.Content.Context context, ICommonCallback callback)
            => Answer (callback, () => {
                lock (sync)
                    DeviceId ??= Guid.NewGuid ().ToString ("N");
                return DeviceId;
            });

        public void ListTags (int target, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                lock (sync)
                    return string.Join (",", tags);
            });

        public void BindTag (int target, string [] tags, string alias, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                lock (sync)
                    foreach (var tag in tags ?? new string [0])
                        if (!string.IsNullOrEmpty (tag))
                            this.tags.Add (tag);
                return "";
            });

        public void UnbindTag (int target, string [] tags, string alias, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                lock (sync)
                    foreach (var tag in tags ?? new string [0])
                        this.tags.Remove (tag);
                return "";
            });

        public void BindAccount (string account, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                if (string.IsNullOrEmpty (account))
                    throw new InvalidOperationException ("The account is empty");
                lock (sync)
                    this.account = account;
                return "";
            });

        public void UnbindAccount (ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                lock (sync)
                    account = null;
                return "";
            });

        public void AddAlias (string alias, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                if (string.IsNullOrEmpty (alias))
                    throw new InvalidOperationException ("The alias is empty");
                lock (sync)
                    aliases.Add (alias);
                return "";
            });

        /// <summary>A null alias removes them all.</summary>
        public void RemoveAlias (string alias, ICommonCallback callback)
            => Answer (callback, () => {
                RequireRegistered ();
                lock (sync) {
                    if (alias == null)
                        aliases.Clear ();
                    else
                        aliases.Remove (alias);
                }
                return "";
            });

        public void ClearNotifications ()
        {
            var manager = (global::Android.App.NotificationManager) context.GetSystemService (global::Android.Content.Context.NotificationService);
            lock (sync) {
                foreach (var id in shown)
                    manager.Cancel (id);
                shown.Clear ();
            }
        }

        /// <summary>
        /// The push server sends a notification to a target: the device id, the bound account, an
        /// alias or a tag. When the device is bound to it, the SDK shows the notification and
        /// tells the app's receiver; opening it (its ContentIntent) tells the receiver it was
        /// opened. Answers the notification's id, or -1 when the device is not a target.
        /// </summary>
        public int Deliver (string target, string title, string summary, IDictionary<string, string> extraMap)
        {
            lock (sync) {
                if (DeviceId == null || (target != DeviceId && target != account && !aliases.Contains (target) && !tags.Contains (target)))
                    return -1;
            }
            var receiver = Receiver ();
            var extras = JsonSerializer.Serialize (extraMap ?? new Dictionary<string, string> ());
            global::Android.Content.Intent Broadcast (string action)
                => new global::Android.Content.Intent (context, receiver).SetAction (action)
                    .PutExtra ("title", title).PutExtra ("summary", summary).PutExtra ("extraMap", extras);
            int id;
            lock (sync)
                shown.Add (id = nextId++);
            var builder = new global::Android.App.Notification.Builder (context, "sb_push_channel").SetContentTitle (title).SetContentText (summary);
            if (receiver != null)
                builder.SetContentIntent (global::Android.App.PendingIntent.GetBroadcast (context, id, Broadcast (MessageReceiver.ActionOpened), 0));
            var notification = builder.Build ();
            ((global::Android.App.NotificationManager) context.GetSystemService (global::Android.Content.Context.NotificationService)).Notify (id, notification);
            if (receiver != null)
                context.SendBroadcast (Broadcast (MessageReceiver.ActionReceived));
            return id;
        }

        /// <summary>The app's receiver: its BroadcastReceiver class derived from MessageReceiver.</summary>
        static Type Receiver ()
            => AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => {
                try {
                    return a.GetTypes ();
                } catch (System.Reflection.ReflectionTypeLoadException e) {
                    return e.Types.Where (t => t != null).ToArray ();
                }
            }).FirstOrDefault (t => typeof (MessageReceiver).IsAssignableFrom (t) && !t.IsAbstract
                && t.IsDefined (typeof (global::Android.App.BroadcastReceiverAttribute), false));
    }
}
