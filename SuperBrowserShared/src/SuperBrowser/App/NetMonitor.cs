/*
 * Registers a broadcast receiver for network state changes as soon as it is constructed, and clear
 * unregisters it. Callers subscribe to the receiver's reConnectEvent, which fires when
 * connectivity returns after a loss.
 */
using Android.Content;

namespace SuperBrowser.App
{
    /// <summary>
    /// 网络状态监听
    /// </summary>
    public class NetMonitor
    {
        public NetReceiver receiver { get; private set; }
        private Context _context;
        /// <summary>
        /// 初始化
        /// </summary>
        public NetMonitor(Context context)
        {
            _context = context;
            initReceiver();
        }

        private void initReceiver()
        {
            receiver = new NetReceiver();
            IntentFilter filter = new IntentFilter();
            filter.AddAction("android.net.ethernet.ETHERNET_STATE_CHANGED");
            filter.AddAction("android.net.ethernet.STATE_CHANGE");
            filter.AddAction("android.net.conn.CONNECTIVITY_CHANGE");
            filter.AddAction("android.net.wifi.WIFI_STATE_CHANGED");//wifi开关变化
            filter.AddAction("android.net.wifi.STATE_CHANGE");
            filter.AddAction("android.net.wifi.STATE_CHANGE");
            _context.RegisterReceiver(receiver, filter);
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void clear()
        {
            // Unregisters once and then nulls the receiver, so later calls do nothing instead of
            // unregistering twice.
            if (receiver != null && _context != null)
            {
                _context.UnregisterReceiver(receiver);
                receiver = null;
            }
        }

        public class NetReceiver : BroadcastReceiver
        {
            /// <summary>
            /// Starts false, so a first broadcast that finds a network already available raises no
            /// event. Only a seen loss followed by availability does.
            /// </summary>
            private bool hasDisConnect;
            public event System.EventHandler reConnectEvent;

            public override void OnReceive(Context context, Intent intent)
            {
                // Only connectivity broadcasts are acted on; the other actions in the filter reach
                // the receiver and are ignored.
                if (intent.Action.Equals("android.net.conn.CONNECTIVITY_CHANGE"))
                {
                    var connectivityManager = (Android.Net.ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
                    var info = connectivityManager.ActiveNetworkInfo;
                    if (info != null && info.IsAvailable)
                    {
                        if (hasDisConnect)
                        {
                            hasDisConnect = false;
                            // The sender is the broadcast's context and the event args are null.
                            if (this.reConnectEvent != null)
                                this.reConnectEvent(context, null);
                        }
                    }
                    else
                    {
                        hasDisConnect = true;
                    }
                }
            }
        }
    }
}
