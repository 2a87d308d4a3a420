/*
 * Runs a loopback WebSocket server through which browser plugins exchange AES-encrypted JSON
 * messages with the client. A connection is recorded when it opens, but it becomes addressable by
 * browser id only after it sends the WsAuthoModule ClientConnected action. After that, its other
 * messages are routed to the IPluginWSChannelObserver registered for that browser, or else to the
 * "Background" one. The lock on sClientMap guards both client maps, and where locks nest it is
 * taken before sObserverList or sDelayMsgMap. A message sent to a browser with no matching client
 * is kept, one per browser, and retried when a client for that browser next completes
 * ClientConnected.
 */
using Fleck;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperBrowserShared.IPC
{
    /// <summary>
    /// 插件和客户端之间的IPC通讯
    /// </summary>
    public class PluginWSChannel
    {
        private static readonly string TAG = "WebSocketChannel";
        //线程安全 观察者模式
        public static void AddStateObserver(IPluginWSStateObserver observer)
        {
            lock (sStateObserverList)
            {
                if (!sStateObserverList.Contains(observer))
                {
                    sStateObserverList.Add(observer);
                }
            }
        }
        //线程安全 观察者模式
        public static void RemoveStateObserver(IPluginWSStateObserver observer)
        {
            lock (sStateObserverList)
            {
                if (sStateObserverList.Contains(observer))
                {
                    sStateObserverList.Remove(observer);
                }
            }
        }
        //线程安全 观察者模式
        public static void AddObserver(IPluginWSChannelObserver observer)
        {
            lock (sObserverList)
            {
                if (!sObserverList.Contains(observer))
                {
                    sObserverList.Add(observer);
                }
            }
        }
        //线程安全 观察者模式
        public static void RemoveObserver(IPluginWSChannelObserver observer)
        {
            lock (sObserverList)
            {
                if (sObserverList.Contains(observer))
                {
                    sObserverList.Remove(observer);
                }
            }
        }

        /// <summary>
        /// True when at least one authenticated client of the browser has a tag containing the
        /// given text. A null or empty tag matches any client, and a null or empty browserID gives
        /// false.
        /// </summary>
        public static bool HasTagPre(string browserID, string tag)
        {
            var clients = GetClientInMap(browserID, tag);
            return clients.Count > 0;
        }

        /// <summary>
        /// Authenticated clients keyed by browser id. A browser's list stays in the map, possibly
        /// empty, after its clients leave. The lock on this map also guards sSocketClientMap.
        /// </summary>
        private static readonly Dictionary<string, List<Client>> sClientMap = new Dictionary<string, List<Client>>();
        /// <summary>
        /// At most one pending message per browser id, stored as an object with "data" and "tag".
        /// </summary>
        private static readonly Dictionary<string, JObject> sDelayMsgMap = new Dictionary<string, JObject>();
        /// <summary>
        /// Every open connection, authenticated or not, mapped to its Client record.
        /// </summary>
        private static readonly Dictionary<IWebSocketConnection, Client> sSocketClientMap = new Dictionary<IWebSocketConnection, Client>();
        private static readonly List<IPluginWSChannelObserver> sObserverList = new List<IPluginWSChannelObserver>();
        private static readonly List<IPluginWSStateObserver> sStateObserverList = new List<IPluginWSStateObserver>();
        private static WebSocketServer sServer = null;

        /// <summary>
        /// Returns -1 until Start has created the server, and again after Stop.
        /// </summary>
        public static int GetPort()
        {
            if (sServer == null)
            {
                return -1;
            }
            return sServer.Port;
        }

        /// <summary>
        /// Clients without a browser id were never added, so there is nothing to remove. The list
        /// stays in the map even when it becomes empty.
        /// </summary>
        private static void RemoveClientInMap(Client client)
        {
            if (string.IsNullOrEmpty(client.browserId))
            {
                return;
            }
            lock (sClientMap)
            {
                if (sClientMap.ContainsKey(client.browserId))
                {
                    sClientMap[client.browserId].Remove(client);
                }
            }
        }

        private static void AddClientInMap(Client client)
        {
            if (string.IsNullOrEmpty(client.browserId))
            {
                return;
            }
            lock (sClientMap)
            {
                List<Client> list = null;
                if (sClientMap.ContainsKey(client.browserId))
                {
                    list = sClientMap[client.browserId];
                }
                if (list == null)
                {
                    list = new List<Client>();
                    sClientMap.Add(client.browserId, list);
                }
                list.Add(client);
            }
        }

        /// <summary>
        /// Tag filtering is by substring: the filter "main" matches a client tagged "main,popup". A
        /// client with a null tag is skipped whenever a filter is given. Matches are copied into a
        /// new list so callers can use it after the lock is released.
        /// </summary>
        private static List<Client> GetClientInMap(string browserId, string tag)
        {
            var clients = new List<Client>();
            if (string.IsNullOrEmpty(browserId))
            {
                return clients;
            }
            lock (sClientMap)
            {
                if (sClientMap.ContainsKey(browserId))
                {
                    foreach (Client client in sClientMap[browserId])
                    {
                        if (!string.IsNullOrEmpty(tag))
                        {
                            if (!(client.tag?.IndexOf(tag) >= 0))
                            {
                                continue;
                            }
                        }
                        clients.Add(client);
                    }
                }
            }
            return clients;
        }

        /// <summary>
        /// Checks for this exact Client object, so it tells whether this connection has completed
        /// ClientConnected under its current browser id.
        /// </summary>
        private static bool HasClientInMap(Client client)
        {
            if (string.IsNullOrEmpty(client.browserId))
            {
                return false;
            }
            lock (sClientMap)
            {
                if (sClientMap.ContainsKey(client.browserId))
                {
                    return sClientMap[client.browserId]?.Contains(client) ?? false;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every connection whose socket reports itself unavailable from both maps. The
        /// keys are copied first because removing from a dictionary while enumerating it throws.
        /// The lock taken again inside RemoveClientInMap is re-entered on the same thread.
        /// </summary>
        private static void ClearNotAvailableSocke()
        {
            lock (sClientMap)
            {
                List<IWebSocketConnection> keys = new List<IWebSocketConnection>();
                keys.AddRange(sSocketClientMap.Keys);
                foreach (var key in keys)
                {
                    if (!key.IsAvailable)
                    {
                        RemoveClientInMap(sSocketClientMap[key]);
                        sSocketClientMap.Remove(key);
                    }
                }
            }
        }

        /// <summary>
        /// Per-connection record. Its browserId and tag stay null until the connection
        /// authenticates with ClientConnected.
        /// </summary>
        private class Client
        {
            public IWebSocketConnection socket;
            public string browserId;
            public string tag;
            public Client(IWebSocketConnection socket)
            {
                this.socket = socket;
            }

            internal void Close()
            {
                if (socket.IsAvailable)
                {
                    socket.Close();
                }
            }
        }

        /// <summary>
        /// WebSocket服务启动
        /// </summary>
        public static void Start()
        {
            lock (sClientMap)
            {
                // Start does nothing while a server exists; Stop must run first to restart.
                if (sServer != null)
                {
                    return;
                }
                try
                {
                    try
                    {
                        if (sServer != null)
                        {
                            sServer.Dispose();
                        }
                    }
                    catch (Exception e)
                    {

                    }
                    // State from a previous server run is dropped so that stale sockets and
                    // pending messages do not carry over.
                    sClientMap.Clear();
                    sSocketClientMap.Clear();
                    lock (sDelayMsgMap)
                    {
                        sDelayMsgMap.Clear();
                    }
                    // The port callback yields the port saved by the last start, or 15520 when
                    // none is stored or the stored value does not parse. The port actually used is
                    // saved right after, so the next start's callback returns it.
                    sServer = new WebSocketServer("ws://127.0.0.1:" + NetworkHelpers.GetUsablePort(null,
                        15520,
                        () =>
                        {
                            if (!int.TryParse(LocalStorageModel.GetLocalStorage("PluginWSChannel_Last_Port", true), out var last))
                            {
                                last = 15520;
                            }
                            return last;
                        }, null).ToString(), true);
                    LogHelper.Info(TAG, "Start", "Port:"+sServer.Port);
                    LocalStorageModel.SetLocalStorage("PluginWSChannel_Last_Port", sServer.Port + "", true);
                    sServer.RestartAfterListenError = true;
                    sServer.Start(socket =>
                    {
                        // A new connection is recorded as unauthenticated. Unavailable ones are
                        // purged first so the map does not keep dead sockets.
                        socket.OnOpen = () =>
                        {
                            ClearNotAvailableSocke();
                            lock (sClientMap)
                            {
                                sSocketClientMap.Add(socket, new Client(socket));
                            }
                        };
                        socket.OnClose = () =>
                        {
                            // Runs on a task. A socket that never authenticated (null browserId)
                            // only needs removal from sSocketClientMap. RemoveClientInMap and the
                            // purge take the lock themselves, so they run after it is released.
                            TaskHelpers.Run(() =>
                            {
                                Client client = null;
                                lock (sClientMap)
                                {
                                    if (!sSocketClientMap.ContainsKey(socket))
                                    {
                                        return;
                                    }
                                    client = sSocketClientMap[socket];
                                    sSocketClientMap.Remove(socket);
                                    if (client.browserId == null)
                                    {
                                        return;
                                    }
                                }
                                RemoveClientInMap(client);
                                ClearNotAvailableSocke();
                            });
                        };
                        socket.OnMessage = message =>
                        {
                            // A message that cannot be decrypted or parsed as JSON closes the
                            // connection. A message without a module gets ret -1.
                            JObject msgInfo = ParseMsg(message);
                            if (msgInfo == null)
                            {
                                socket.Close();
                                return;
                            }
                            string module = msgInfo?.Value<string>("module");
                            if (string.IsNullOrEmpty(module))
                            {
                                SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                                return;
                            }
                            // Only WsAuthoModule actions are handled for connections that have not
                            // authenticated. Everything else goes through OnMessage, which rejects
                            // unregistered connections.
                            if ("WsAuthoModule".Equals(module))
                            {
                                HandWsAuthoModule(socket, msgInfo);
                            }
                            else
                            {
                                OnMessage(socket, msgInfo);
                            }
                        };
                    });
                }
                catch (Exception e)
                {
                    LogHelper.Exception(TAG, "Start", e);
                }
            }
        }

        /// <summary>
        /// An empty action gets ret -1, while an unrecognised non-empty action gets no reply at
        /// all.
        /// </summary>
        private static void HandWsAuthoModule(IWebSocketConnection socket, JObject msgInfo)
        {
            string action = msgInfo?.Value<string>("action");
            if (string.IsNullOrEmpty(action))
            {
                SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                return;
            }
            if ("ClientConnected".Equals(action))
            {
                OnClientConnected(socket, msgInfo);
            }
            else if ("Heartbeat".Equals(action))
            {
                OnHeartbeat(socket, msgInfo);
            }
            else if ("OnPluginInitialized".Equals(action))
            {
                OnPluginInitialized(socket, msgInfo);
            }
        }

        /// <summary>
        /// Like the heartbeat, it answers ret -1 unless the connection has completed
        /// ClientConnected. Observers are copied under their lock and notified on a task, with
        /// browserId and tag read from the message itself. A slow observer therefore neither holds
        /// the lock nor blocks the socket's thread.
        /// </summary>
        private static void OnPluginInitialized(IWebSocketConnection socket, JObject msgInfo)
        {
            lock (sClientMap)
            {
                if (!sSocketClientMap.ContainsKey(socket) || !HasClientInMap(sSocketClientMap[socket]))
                {
                    SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                    LogHelper.Warn(TAG, "OnHeartbeat", "");
                    return;
                }
            }
            SendMessageToClient(socket, new JObject { ["ret"] = 0 }, msgInfo);
            List<IPluginWSStateObserver> observers = new List<IPluginWSStateObserver>();
            lock (sStateObserverList)
            {
                observers.AddRange(sStateObserverList);
            }
            TaskHelpers.Run(() =>
            {
                foreach (var observer in observers)
                {
                    observer.OnPluginInitialized(msgInfo?.Value<string>("browserId"), msgInfo?.Value<string>("tag"));
                }
            });
        }

        /// <summary>
        /// Replies ret 0 for an authenticated connection and ret -1 otherwise; it changes no state.
        /// </summary>
        private static void OnHeartbeat(IWebSocketConnection socket, JObject msgInfo)
        {
            lock (sClientMap)
            {
                if (!sSocketClientMap.ContainsKey(socket) || !HasClientInMap(sSocketClientMap[socket]))
                {
                    SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                    LogHelper.Warn(TAG, "OnHeartbeat", "");
                    return;
                }
            }
            SendMessageToClient(socket, new JObject { ["ret"] = 0 }, msgInfo);
        }

        /// <summary>
        /// Authenticates the connection. The browserId and tag from the message are stored on its
        /// Client before the duplicate check, and the client is added to sClientMap only if this
        /// object is not already in that browser's list. A repeated ClientConnected from the same
        /// socket with the same browser id therefore gets ret -1 and notifies no observer.
        /// </summary>
        private static void OnClientConnected(IWebSocketConnection socket, JObject msgInfo)
        {
            Client client = null;
            lock (sClientMap)
            {
                if (!sSocketClientMap.ContainsKey(socket))
                {
                    SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                    LogHelper.Warn(TAG, "OnClientConnected 1", "");
                    return;
                }
                client = sSocketClientMap[socket];
                client.browserId = msgInfo?.Value<string>("browserId");
                client.tag = msgInfo?.Value<string>("tag");
                if (HasClientInMap(client))
                {
                    SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                    LogHelper.Warn(TAG, "OnClientConnected 2", "");
                    return;
                }
                else
                {
                    AddClientInMap(client);
                }
            }
            SendMessageToClient(socket, new JObject { ["ret"] = 0 }, msgInfo);
            List<IPluginWSStateObserver> observers = new List<IPluginWSStateObserver>();
            lock (sStateObserverList)
            {
                observers.AddRange(sStateObserverList);
            }
            TaskHelpers.Run(() =>
            {
                foreach (var observer in observers)
                {
                    observer.OnClientConnected(msgInfo?.Value<string>("browserId"), msgInfo?.Value<string>("tag"));
                }
            });
            //投递延时消息
            // Taken out under sDelayMsgMap and sent after it, as SendMessage takes sClientMap and
            // then sDelayMsgMap; a message that still finds no client is delayed again by SendMessage.
            JObject delayMsgInfo = null;
            lock (sDelayMsgMap)
            {
                if (sDelayMsgMap.ContainsKey(client.browserId))
                {
                    delayMsgInfo = sDelayMsgMap[client.browserId];
                    sDelayMsgMap.Remove(client.browserId);
                }
            }
            if (delayMsgInfo != null)
            {
                SendMessage(client.browserId, delayMsgInfo.Value<JObject>("data"), delayMsgInfo.Value<string>("tag"));
            }
        }

        /// <summary>
        /// Routes an ordinary plugin message, and requires the connection to have completed
        /// ClientConnected. The observer is chosen by the browserId in the message, not the one
        /// stored on the connection.
        /// </summary>
        private static void OnMessage(IWebSocketConnection socket, JObject msgInfo)
        {
            lock (sClientMap)
            {
                string browserId = msgInfo.Value<string>("browserId");
                if (!sSocketClientMap.ContainsKey(socket) || !HasClientInMap(sSocketClientMap[socket]))
                {
                    SendMessageToClient(socket, new JObject { ["ret"] = -1 }, msgInfo);
                    LogHelper.Warn(TAG, "OnMessage", "");
                    return;
                }
                IPluginWSChannelObserver observer = null;
                IPluginWSChannelObserver bgObserver = null;
                lock (sObserverList)
                {
                    // If several observers share a BrowserID, the last one wins. A message whose
                    // browserId is "Background" matches the first branch, which leaves bgObserver
                    // null.
                    foreach (var o in sObserverList)
                    {
                        if (o.BrowserID == browserId)
                        {
                            observer = o;
                        }
                        else if (o.BrowserID == "Background")
                        {
                            bgObserver = o;
                        }
                    }
                }
                // OnWebIPCMessage returning false means the message was not handled, so the
                // background observer is tried next. If neither handles it, the plugin gets ret -1
                // with a localized error. The reply callback may run later and drops its reply if
                // the socket has since closed.
                TaskHelpers.Run(() =>
                {
                    if (observer == null || !observer.OnWebIPCMessage(msgInfo, (ret, data) =>
                    {
                        if (!socket.IsAvailable)
                        {
                            return;
                        }
                        SendMessageToClient(socket, new JObject { ["ret"] = ret, ["returnObj"] = data }, msgInfo);
                    }))
                    {
                        if (bgObserver == null || !bgObserver.OnWebIPCMessage(msgInfo, (ret, data) =>
                        {
                            if (!socket.IsAvailable)
                            {
                                return;
                            }
                            SendMessageToClient(socket, new JObject { ["ret"] = ret, ["returnObj"] = data }, msgInfo);
                        }))
                        {
                            SendMessageToClient(socket, new JObject {
                                ["ret"] = -1,
                                ["returnObj"] = new JObject {
                                    ["code"] = "-1",
                                    ["message"] = LanguageModel.GetStr("没有找到对应模块或方法", "No corresponding module or method found")
                                }
                            }, msgInfo);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 向指定的浏览器实例发送消息
        /// <para>注意：如果没有浏览器实例连接上plugin，则消息会保存下来，当后续插件连接上时，发送这个消息</para>
        /// </summary>
        public static bool SendMessage(string browserId, JObject msgInfo, string tag = null)
        {
            // Returns true when at least one client was sent the message, and false when it was
            // stored for later instead.
            lock (sClientMap)
            {
                // A browser whose clients all left, or none of them with the tag, gets it later too.
                List<Client> list = GetClientInMap(browserId, tag);
                if (list.Count > 0)
                {
                    foreach (var client in list)
                    {
                        SendMessageToClient(client.socket, msgInfo);
                    }
                    return true;
                }
                else
                {
                    DelaySendMessage(browserId, msgInfo, tag);
                }
            }
            return false;
        }

        /// <summary>
        /// Sends to every authenticated client of every browser, ignoring tags. Nothing is stored
        /// when no client is connected.
        /// </summary>
        public static void SendMessageBrowserAll(JObject msgInfo)
        {
            lock (sClientMap)
            {
                foreach (var clients in sClientMap.Values)
                {
                    foreach (var client in clients)
                    {
                        SendMessageToClient(client.socket, msgInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Clients are copied under the lock and closed outside it. Their map entries are left for
        /// the OnClose handler and ClearNotAvailableSocke to remove.
        /// </summary>
        public static void ClearClient(string browserID)
        {
            List<Client> removeList = new List<Client>();
            lock (sClientMap)
            {
                if (sClientMap.ContainsKey(browserID))
                {
                    var clients = sClientMap?[browserID];
                    if (clients != null)
                    {
                        removeList.AddRange(clients);
                    }
                }
            }
            foreach (var client in removeList)
            {
                client?.Close();
            }
        }

        /// <summary>
        /// 延时发送消息
        /// </summary>
        private static void DelaySendMessage(string browserId, JObject msgInfo, string tag)
        {
            // A newer pending message replaces an older one for the same browser, so only the last
            // one is retried on connect.
            lock (sDelayMsgMap)
            {
                if (sDelayMsgMap.ContainsKey(browserId))
                {
                    sDelayMsgMap.Remove(browserId);
                }
                sDelayMsgMap.Add(browserId, new JObject { ["data"] = msgInfo, ["tag"] = tag });
            }
            return;
        }

        /// <summary>
        /// Replies copy requestId, module and action from the request so the plugin can pair them.
        /// This adds keys to msgInfo, which must not already hold them, as JObject.Add throws on a
        /// duplicate key outside the try. Nothing is sent if msgInfo is null or the socket is
        /// unavailable, and send errors are only logged.
        /// </summary>
        private static void SendMessageToClient(IWebSocketConnection socket, JObject msgInfo, JObject requestMsgInfo = null)
        {
            if (msgInfo == null)
            {
                return;
            }
            if (socket.IsAvailable)
            {
                if (requestMsgInfo != null)
                {
                    msgInfo.Add("requestId", requestMsgInfo["requestId"]);
                    msgInfo.Add("module", requestMsgInfo["module"]);
                    msgInfo.Add("action", requestMsgInfo["action"]);
                }
                try
                {
                    //socket的Send方法是非线程安全的，内部会复用缓冲区。不加锁的话需要重新加
                    //socket使用的线程为Fleck库内部创建使用的线程，使用任务的话也要加锁。每个socket应该对应一个线程
                    lock (socket)
                    {
                        socket.Send(PackMsg(msgInfo));
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Exception(TAG, "SendMessageToClient", e);
                }
            }
        }

        /// <summary>
        /// The key is built from the current port, so both ends must use the same port. For
        /// example, port 15520 gives "15520", the fixed text, then "15520"; before Start the port
        /// part is -1, and a new port means a new key.
        /// </summary>
        public static string GetWSKey()
        {
            return GetPort() + "WS_KEY_PLACEHOLDER" + GetPort();
        }

        private static string AESDecryptString(string data)
        {
            return SecurityHelper.AESDecryptString(data, GetWSKey(), 1, 3);
        }

        private static string AESEncryptString(string data)
        {
            return SecurityHelper.AESEncryptString(data, GetWSKey(), 0, 4);
        }

        /// <summary>
        /// Returns null both when decryption yields null and when decryption or JSON parsing
        /// throws. The caller closes the socket on null.
        /// </summary>
        private static JObject ParseMsg(string message)
        {
            try
            {
                string msg = AESDecryptString(message);
                if (msg == null)
                {
                    return null;
                }
                return JObject.Parse(msg);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "ParseMsg", e);
            }
            return null;
        }

        /// <summary>
        /// Serialises the object without indentation, then encrypts it with the port-derived key.
        /// Returns null if either step throws.
        /// </summary>
        private static string PackMsg(JObject jsonData)
        {
            try
            {
                return AESEncryptString(JsonConvert.SerializeObject(jsonData, Formatting.None));
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, "ParseMsg", e);
            }
            return null;
        }

        /// <summary>
        /// Only authenticated clients are in sClientMap, so connections that never sent
        /// ClientConnected are not closed here.
        /// </summary>
        private static void CloseAllClient()
        {
            List<Client> clients = new List<Client>();
            lock (sClientMap)
            {
                foreach (var browserClients in sClientMap.Values)
                {
                    if (browserClients != null)
                    {
                        clients.AddRange(browserClients);
                    }
                }
            }
            foreach (var client in clients)
            {
                client?.Close();
            }
        }

        /// <summary>
        /// Setting sServer to null lets a later Start create a new server. The maps are cleared by
        /// that Start rather than here.
        /// </summary>
        public static void Stop()
        {
            lock (sClientMap)
            {
                if (sServer != null)
                {
                    CloseAllClient();
                    try
                    {
                        sServer.Dispose();
                    }
                    catch (Exception e)
                    {
                        LogHelper.Warn(TAG,"Stop",e+"");
                    }
                    sServer = null;
                }
            }
        }

    }
}
