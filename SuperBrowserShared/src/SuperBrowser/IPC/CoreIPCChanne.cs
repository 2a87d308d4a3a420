/*
 * Carries JSON messages between processes as broadcasts of one action, with target, action, data
 * and processId extras. Every channel instance has a random id and registers a receiver under a
 * lock on its observer map. It hands each broadcast only to the observer registered under the
 * message's target, so a message whose target no process has registered is dropped. Sending works
 * only between Start and Stop: the private Send returns false, and SendMsg fails, while no
 * receiver is registered.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.IPC;

namespace SuperBrowser.IPC
{
    /// <summary>
    /// The message channel between the app's processes and the browser core, over Android
    /// broadcasts: a message names the window (observer id) it goes to and its action; the
    /// channel of each process delivers the messages for the observers it has. Stop tells every
    /// observer the channel closed.
    /// </summary>
    public class CoreIPCChanne : INativeCoreIPCChanne
    {
        private const string TAG = "CoreIPCChanne";
        /// <summary>
        /// Both sending and the receiver's filter use this action, so each started channel in any
        /// process gets every message and filters by target.
        /// </summary>
        public const string ACTION = "com.welvozo.smanager.CORE_IPC";

        /// <summary>
        /// Keyed by observer id. This map is also the lock object that guards the receiver field in
        /// Start and Stop.
        /// </summary>
        private readonly ConcurrentDictionary<string, ICoreIPCChanneObserver> observers = new ConcurrentDictionary<string, ICoreIPCChanneObserver>();
        /// <summary>
        /// A fresh 32-hex-digit id for each instance, so two processes, or two runs of the app,
        /// never share it.
        /// </summary>
        private readonly string channelId = Guid.NewGuid().ToString("N");
        private Receiver receiver;

        public bool IsStart => receiver != null;

        public string GetChannelId()
        {
            return channelId;
        }

        public void AddObserver(string id, ICoreIPCChanneObserver observer)
        {
            // The indexer replaces any observer already registered under the same id.
            observers[id] = observer;
        }

        public void RemoveObserver(string id)
        {
            observers.TryRemove(id, out _);
        }

        public void Start()
        {
            lock (observers)
            {
                // A second Start while running does nothing, so the receiver is registered at most
                // once.
                if (receiver != null)
                {
                    return;
                }
                receiver = new Receiver(this);
                Application.Context.RegisterReceiver(receiver, new IntentFilter(ACTION));
            }
        }

        public void Stop()
        {
            lock (observers)
            {
                if (receiver == null)
                {
                    // Only a running channel tells its observers; a second Stop, or a ReStart of a
                    // stopped channel, tells nobody.
                    return;
                }
                Application.Context.UnregisterReceiver(receiver);
                receiver = null;
            }
            // Observers are told after the lock is released and the receiver is unregistered, so
            // none of them can get a message after OnMsgChannelClose.
            foreach (var observer in observers.Values)
            {
                observer.OnMsgChannelClose();
            }
        }

        public void ReStart()
        {
            Stop();
            Start();
        }

        /// <summary>Sends the message to the window returnWin; it fails while the channel is stopped.</summary>
        public Task SendMsg(string returnWin, string action, JObject jsonData)
        {
            // Runs on the thread pool, and a stopped channel shows up as a faulted task
            // (InvalidOperationException) rather than a false result.
            return Task.Run(() =>
            {
                if (!Send(returnWin, action, jsonData, null))
                {
                    throw new InvalidOperationException("The channel is not started");
                }
            });
        }

        /// <summary>Sends the message to this channel's own observer (its channel id).</summary>
        public bool SendMsgSelf(string action, JObject jsonData, int? processId)
        {
            // A null processId is sent as this process's own pid.
            return Send(channelId, action, jsonData, processId);
        }

        private bool Send(string target, string action, JObject jsonData, int? processId)
        {
            if (!IsStart)
            {
                return false;
            }
            var intent = new Intent(ACTION);
            intent.PutExtra("target", target);
            intent.PutExtra("action", action);
            // A null payload is sent as "{}", so the receiver always gets JSON text to parse.
            intent.PutExtra("data", jsonData?.ToString() ?? "{}");
            intent.PutExtra("processId", processId ?? Android.OS.Process.MyPid());
            Application.Context.SendBroadcast(intent);
            return true;
        }

        private void OnReceive(Intent intent)
        {
            var target = intent.GetStringExtra("target");
            if (target == null || !observers.TryGetValue(target, out var observer))
            {
                return;
            }
            try
            {
                // Bad JSON in data, or an exception thrown by the observer, is logged and not
                // rethrown. The action is written into the payload, overwriting any action key it
                // had: data {"a":1} with action "close" reaches the observer as
                // {"a":1,"action":"close"}.
                var data = JObject.Parse(intent.GetStringExtra("data"));
                data["action"] = intent.GetStringExtra("action");
                observer.OnReceiveMsg(data);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "OnReceive", e);
            }
        }

        private class Receiver : BroadcastReceiver
        {
            /// <summary>
            /// The receiver only forwards to this channel; Stop unregisters this same instance.
            /// </summary>
            private readonly CoreIPCChanne channe;

            public Receiver(CoreIPCChanne channe)
            {
                this.channe = channe;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                channe.OnReceive(intent);
            }
        }
    }
}
