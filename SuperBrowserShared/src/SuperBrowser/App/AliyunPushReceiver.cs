/*
 * Connects the app to a cloud push SDK. It registers the device, subscribes it to the current
 * user's account, tags and per-type aliases, and opens the detail page when a notification is
 * tapped. Init registers with the service; until registration succeeds, RequestSubscibe only keeps
 * the latest config, and the register callback applies it. Each subscribe or alias change runs on
 * a background task under a lock on sPushService, and CommonCallback turns the SDK's async replies
 * into waits. Per-type on/off choices live in a lazily loaded map that is saved as JSON in local
 * storage. A tapped message is held in sLastPushMsgInfo until a suitable logged-in activity can
 * show it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Ixvonex.Sdk.Android.Push;
using Com.Ixvonex.Sdk.Android.Push.Noonesdk;
using ApplicationNode = Android.App.Application;
using NotificationChannel = Android.App.NotificationChannel;
using Newtonsoft.Json.Linq;
using SuperBrowser.Attr;
using SuperBrowserShared.Model;
using Xamarin.Essentials;
using Newtonsoft.Json;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowser.App
{
    [BroadcastReceiver(Name = "com.welvozo.smanager.AliyunPushReceiver")]
    public class AliyunPushReceiver : MessageReceiver
    {
        /// <summary>
        /// Serves as the log tag and also as the local-storage key for the saved per-type push
        /// settings.
        /// </summary>
        const string TAG = "AliyunPushReceiver";

        /// <summary>
        /// Set only by the Register success callback and never cleared, so once true every later
        /// RequestSubscibe and alias change goes straight to the SDK.
        /// </summary>
        static bool sIsRegisterSuccess;
        /// <summary>
        /// The latest config passed to RequestSubscibe before registration finished, or null; the
        /// Register callback applies it once and RequestSubscibe clears it.
        /// </summary>
        static JObject sRequestSubscibeInfo;
        /// <summary>
        /// Besides being the SDK entry point, this instance is the lock that keeps background
        /// subscribe and alias tasks from interleaving.
        /// </summary>
        static ICloudPushService sPushService;
        /// <summary>
        /// False until the first OnCreateSplashActivity call, which only flips it; later calls
        /// refresh the push config.
        /// </summary>
        static bool sIsFirstInSplashActivity;
        /// <summary>
        /// A tapped message that could not be shown yet because the user was a guest or no
        /// login-checked activity was available; OnResumeActivity retries it.
        /// </summary>
        static PushMsgInfo sLastPushMsgInfo;
        static NotificationManager sNotificationManager;
        /// <summary>
        /// Null until GetPushSettingMap first runs; it maps message_type to whether that type is
        /// enabled.
        /// </summary>
        static IDictionary<string, bool> sPushSettingMap;

        /// <summary>
        /// Must run before anything else here uses sPushService. The notification channel is
        /// created and the service assigned before Register is called, so the success callback can
        /// use both. If registration fails, the flag stays false and CommonCallback only logs the
        /// failure.
        /// </summary>
        public static void Init(ApplicationNode app)
        {
            string appKey = app.GetString(Resource.String.AliPushAppId);
            string appSecret = app.GetString(Resource.String.AliPushAppKey);
            PushServiceFactory.Init(app);

            CreateNotificationChannel(app);

            sPushService = PushServiceFactory.CloudPushService;

            sPushService.Register(app, new CommonCallback("Register",
            (r) =>
            {
                sIsRegisterSuccess = true;
                if (sRequestSubscibeInfo != null)
                {
                    RequestSubscibe(sRequestSubscibeInfo);
                }
            }));
        }

        /// <summary>
        /// Called when an activity resumes to retry a held message; OpenMsgDetails returns at once
        /// when nothing is held.
        /// </summary>
        public static void OnResumeActivity(Context context)
        {
            OpenMsgDetails(context, sLastPushMsgInfo);
        }

        /// <summary>
        /// True only for an Activity whose concrete class does not carry NotCheckLoginAttribute;
        /// any other Context gives false.
        /// </summary>
        static bool IsNeedCheckLoginActivity(Context context)
        {
            return (context is Activity) && (context?.GetType()).GetCustomAttributes(typeof(NotCheckLoginAttribute), false)?.Length == 0;
        }

        /// <summary>
        /// Either opens the message page now or keeps the message for later; a null info is a
        /// no-op.
        /// </summary>
        static void OpenMsgDetails(Context context, PushMsgInfo info)
        {
            if (info == null)
            {
                return;
            }

            // A receiver or application context is swapped for the current foreground activity,
            // which may itself be null and then fails the login-check test below.
            context = context is Activity ? context : Platform.CurrentActivity;

            // A guest, or an activity marked NotCheckLogin such as a splash or login screen,
            // defers the message; only the newest deferred message is kept.
            if (UserModel.IsGuest || !IsNeedCheckLoginActivity(context))
            {
                sLastPushMsgInfo = info;
                return;
            }

            // Cleared before opening so the next OnResumeActivity does not open the same message
            // twice.
            sLastPushMsgInfo = null;

            // An explicit web URL wins; otherwise the admin notice-detail page is built with the
            // message id as the route parameter, e.g. id 42 fills the {0} slot.
            string url = string.IsNullOrEmpty(info.WebPageUrl) ?
                            SuperBrowserShared.Config.ServerApiConfig.GetAdminUrl("index.html#/user/notice/detail/{0}?type=push_message", info.MsgId) :
                            info.WebPageUrl;

            CommonWebActivity.OpenActivity(context, url, false, false);
        }

        /// <summary>
        /// Registers the logout and login hooks, then fetches the user's push config and
        /// resubscribes with it once the fetch completes.
        /// </summary>
        public static void InitInMainProcess()
        {
            UserModel.AddUserObserver(new UserObserver());

            UserModel.UpdataMobilePushConfig(() => RequestSubscibe(UserModel.MobilePushConfig));
        }

        /// <summary>
        /// The first call is skipped because InitInMainProcess has just fetched the config; each
        /// later splash launch refreshes it again.
        /// </summary>
        public static void OnCreateSplashActivity()
        {
            if (!sIsFirstInSplashActivity)
            {
                sIsFirstInSplashActivity = true;
                return;
            }

            UserModel.UpdataMobilePushConfig(() => RequestSubscibe(UserModel.MobilePushConfig));
        }

        /// <summary>
        /// Builds the list the settings UI shows, one entry per configured message type. Guests and
        /// users without a config get an empty array.
        /// </summary>
        public static JArray GetPushUserMsgTypeList()
        {
            JArray list = new JArray();
            if (!UserModel.IsGuest && UserModel.MobilePushConfig != null)
            {
                var configList = UserModel.MobilePushConfig.Value<JArray>("push_message_info_list");
                if (configList != null)
                {
                    var pushSettings = GetPushSettingMap();
                    foreach (var item in configList)
                    {
                        string type = item.Value<string>("message_type");
                        // A type with no saved choice counts as enabled; e.g. saved {A:false} with
                        // config types A and B gives A off and B on.
                        bool isOpened = pushSettings.ContainsKey(type) ? pushSettings[type] : true;

                        list.Add(new JObject
                        {
                            ["type"] = type,
                            ["title"] = item.Value<string>("message_title"),
                            ["tips"] = item.Value<string>("message_explain"),
                            ["opened"] = isOpened
                        });
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Records the user's choice for one message type and adds or removes that type's alias on
        /// the push service. Nothing is saved when the type is not in the config or has no
        /// push_alias.
        /// </summary>
        public static void SetPushMessageConfig(string type, bool isOpened)
        {
            if (!UserModel.IsGuest && UserModel.MobilePushConfig != null)
            {
                var configList = UserModel.MobilePushConfig.Value<JArray>("push_message_info_list");
                string pushAlias = null;
                if (configList != null)
                {
                    // Only the first entry with a matching message_type is used.
                    foreach (var item in configList)
                    {
                        if (item.Value<string>("message_type") == type)
                        {
                            pushAlias = item.Value<string>("push_alias");
                            break;
                        }
                    }
                }

                // The choice is saved even before registration succeeds, so the next
                // RequestSubscibe, which reads the saved map, applies it.
                if (!string.IsNullOrEmpty(pushAlias))
                {
                    SavePushSetting(type, isOpened);

                    if (sIsRegisterSuccess)
                    {
                        TaskHelpers.Run(() =>
                        {
                            // Holding the lock until the SDK replies keeps this alias change from
                            // racing a full rebind in RequestSubscibe.
                            lock (sPushService)
                            {
                                // 收集所有的异步回调
                                IList<CommonCallback> callbackList = new List<CommonCallback>();
                                if (isOpened)
                                {
                                    sPushService.AddAlias(pushAlias, CreateCallback(callbackList, "SetPushMessageConfig AddAlias"));
                                }
                                else
                                {
                                    sPushService.RemoveAlias(pushAlias, CreateCallback(callbackList, "SetPushMessageConfig RemoveAlias"));
                                }
                                WaitCallback(callbackList);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Updates the shared in-memory map first, then writes the whole map as JSON in the
        /// background.
        /// </summary>
        static void SavePushSetting(string key, bool isOpened)
        {
            var map = GetPushSettingMap();
            map[key] = isOpened;

            LocalStorageModel.AsyncSetLocalStorage(TAG, JsonConvert.SerializeObject(map), true);
        }

        /// <summary>
        /// Loads once from local storage; after that the same dictionary is returned and changed in
        /// place by SavePushSetting.
        /// </summary>
        static IDictionary<string, bool> GetPushSettingMap()
        {
            if (sPushSettingMap == null)
            {
                string json = LocalStorageModel.GetLocalStorage(TAG, true);
                if (!string.IsNullOrEmpty(json))
                {
                    sPushSettingMap = JsonConvert.DeserializeObject<ConcurrentDictionary<string, bool>>(json);
                }
            }

            // Covers both a missing stored value and a JSON value that deserializes to null, so
            // callers never get null.
            if (sPushSettingMap == null)
            {
                sPushSettingMap = new ConcurrentDictionary<string, bool>();
            }

            return sPushSettingMap;
        }

        /// <summary>
        /// Adding the callback to the list is what lets WaitCallback block on it; passing a null
        /// list creates a callback nobody waits for.
        /// </summary>
        static CommonCallback CreateCallback(IList<CommonCallback> list, string actionTag = null, Action<string> onSuccessAction = null, Action<string, string> onFailedAction = null)
        {
            var callback = new CommonCallback(actionTag, onSuccessAction, onFailedAction);
            list?.Add(callback);

            return callback;
        }

        /// <summary>
        /// Waits on each callback in turn with no timeout, so it returns only after every listed
        /// SDK call has reported success or failure.
        /// </summary>
        static void WaitCallback(IList<CommonCallback> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    item.Wait();
                }
            }
        }

        /// <summary>
        /// Replaces all server-side bindings for this device with the ones in info. Passing null,
        /// as logout does, only clears them. Before registration, info is stored instead and
        /// applied by the Register callback.
        /// </summary>
        static void RequestSubscibe(JObject info)
        {
            if (sIsRegisterSuccess)
            {
                sRequestSubscibeInfo = null;

                TaskHelpers.Run(() =>
                {
                    lock (sPushService)
                    {
                        // 收集所有的异步回调
                        IList<CommonCallback> callbackList = new List<CommonCallback>();

                        // Created up front and listed first because UnbindTag is only issued from
                        // inside the ListTags success callback; waiting on it covers that chained
                        // call.
                        var unbindTagCallback = new CommonCallback("RequestSubscibe UnbindTag");
                        callbackList.Add(unbindTagCallback);
                        sPushService.ListTags(1, CreateCallback(callbackList, "RequestSubscibe ListTags", (r) =>
                        {
                            // The SDK returns the bound tags as one comma-separated string, e.g.
                            // "a,b" becomes ["a","b"].
                            sPushService.UnbindTag(1, r?.Split(","), null, unbindTagCallback);
                        }, (c, m) => unbindTagCallback.OnFailed(c, m)));
                        sPushService.UnbindAccount(CreateCallback(callbackList, "RequestSubscibe UnbindAccount"));
                        sPushService.RemoveAlias(null, CreateCallback(callbackList, "RequestSubscibe RemoveAlias"));
                        // The clearing phase must finish before any binding starts; otherwise a
                        // late unbind could remove a binding made below.
                        WaitCallback(callbackList);
                        // Reused for the binding phase so the second wait covers only the new bind
                        // calls.
                        callbackList.Clear();

                        // register_config may carry an ACCOUNT string and a TAG array; each is
                        // bound only when present and non-empty.
                        var configInfo = info?.Value<JObject>("register_config");
                        if (configInfo != null)
                        {
                            var account = configInfo.Value<string>("ACCOUNT");
                            if (!string.IsNullOrEmpty(account))
                            {
                                sPushService.BindAccount(account, CreateCallback(callbackList, "RequestSubscibe BindAccount"));
                            }
                            var tag = configInfo.Value<JArray>("TAG");
                            if (tag != null && tag.Count > 0)
                            {
                                sPushService.BindTag(1, tag.ToObject<string[]>(), null, CreateCallback(callbackList, "RequestSubscibe BindTag"));
                            }
                        }

                        var configList = info?.Value<JArray>("push_message_info_list");
                        if (configList != null)
                        {
                            var pushSettings = GetPushSettingMap();
                            foreach (var item in configList)
                            {
                                string type = item.Value<string>("message_type");
                                // Same default as the settings list: types with no saved choice
                                // get their alias bound.
                                bool isOpened = pushSettings.ContainsKey(type) ? pushSettings[type] : true;
                                if (isOpened)
                                {
                                    string pushAlias = item.Value<string>("push_alias");
                                    sPushService.AddAlias(pushAlias, CreateCallback(callbackList, "RequestSubscibe AddAlias"));
                                }
                            }
                        }

                        WaitCallback(callbackList);
                    }
                });
            }
            else
            {
                // Only the newest pending config is kept; a logout before registration stores
                // null, so nothing gets bound later.
                sRequestSubscibeInfo = info;
            }
        }

        /// <summary>
        /// Adapts the SDK's success and failure callback into an object a background thread can
        /// wait on. Either outcome signals the event before the optional action runs.
        /// </summary>
        public class CommonCallback : Java.Lang.Object, ICommonCallback
        {
            readonly Action<string> onSuccessAction;
            readonly Action<string, string> onFailedAction;
            readonly string actionTag;
            readonly System.Threading.ManualResetEvent manualResetEvent;

            public CommonCallback(string actionTag = null, Action<string> onSuccessAction = null, Action<string, string> onFailedAction = null)
            {
                this.actionTag = actionTag;

                this.onSuccessAction = onSuccessAction;
                this.onFailedAction = onFailedAction;

                manualResetEvent = new System.Threading.ManualResetEvent(false);
            }

            /// <summary>
            /// Set before the event is signalled; Wait checks it to skip the blocking call for a
            /// callback that has already completed.
            /// </summary>
            public bool IsFinish { get; private set; }

            /// <summary>
            /// Failure also releases waiters, so a failed SDK call never stalls WaitCallback; the
            /// error code and message are logged with the action tag.
            /// </summary>
            public void OnFailed(string errorCode, string errorMessage)
            {
                IsFinish = true;
                manualResetEvent.Set();

                onFailedAction?.Invoke(errorCode, errorMessage);

                LogHelper.Warn(TAG, actionTag + " OnFailed", errorCode + ":" + errorMessage);
            }

            public void OnSuccess(string response)
            {
                IsFinish = true;
                manualResetEvent.Set();

                onSuccessAction?.Invoke(response);
            }

            /// <summary>
            /// The default of -1 is an infinite timeout for WaitOne. Because the event is
            /// manual-reset, a wait that starts after completion returns at once.
            /// </summary>
            public void Wait(int millisecondsTimeout = -1)
            {
                if (!IsFinish)
                {
                    manualResetEvent.WaitOne(millisecondsTimeout);
                }
            }
        }

        /// <summary>
        /// These overrides only forward to the SDK base class; OnNotificationOpened below is the
        /// only one with its own handling.
        /// </summary>
        protected override void OnNotification(Context context, string title, string summary, IDictionary<string, string> extraMap)
        {
            base.OnNotification(context, title, summary, extraMap);
        }

        protected override void OnMessage(Context context, Com.Ixvonex.Sdk.Android.Push.Notification.CPushMessage cPushMessage)
        {
            base.OnMessage(context, cPushMessage);
        }

        /// <summary>
        /// extraMap is the notification's custom JSON payload; message_id and web_page_url are read
        /// from it.
        /// </summary>
        protected override void OnNotificationOpened(Context context, string title, string summary, string extraMap)
        {
            base.OnNotificationOpened(context, title, summary, extraMap);

            if (!string.IsNullOrEmpty(extraMap))
            {
                // A payload that is not valid JSON, or any error while opening, is caught and
                // ignored, so a tap with a bad payload does nothing.
                try
                {
                    JObject json = JObject.Parse(extraMap);
                    string msgId = json.Value<string>("message_id");
                    string webUrl = json.Value<string>("web_page_url");
                    if (!string.IsNullOrEmpty(msgId) || !string.IsNullOrEmpty(webUrl))
                    {
                        var info = new PushMsgInfo(msgId, webUrl);
                        OpenMsgDetails(context, info);
                    }
                }
                catch
                {

                }
            }
        }

        protected override void OnNotificationClickedWithNoAction(Context context, string title, string summary, string extraMap)
        {
            base.OnNotificationClickedWithNoAction(context, title, summary, extraMap);
        }

        protected override void OnNotificationReceivedInApp(Context context, string title, string summary, IDictionary<string, string> extraMap, int openType, string openActivity, string openUrl)
        {
            base.OnNotificationReceivedInApp(context, title, summary, extraMap, openType, openActivity, openUrl);
        }

        protected override void OnNotificationRemoved(Context context, string messageId)
        {
            base.OnNotificationRemoved(context, messageId);
        }

        /// <summary>
        /// Keeps push bindings in step with the logged-in user.
        /// </summary>
        class UserObserver : IUserObserver
        {
            public void OnLogin(JObject result, bool isLocalLogin)
            {
                // A local login, as opposed to a fresh server login, leaves the current
                // subscriptions as they are.
                if (!isLocalLogin)
                {
                    RequestSubscibe(UserModel.MobilePushConfig);
                }
            }

            public void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
            {
                // Clears account, tag and alias bindings, then removes notifications already shown
                // from the system tray and from the SDK.
                RequestSubscibe(null);
                sNotificationManager?.CancelAll();
                sPushService?.ClearNotifications();
            }

            public void OnPreLogout(string userId)
            {
            }
        }

        /// <summary>
        /// The manager is kept on every Android version so logout can cancel notifications; the
        /// channel itself is created only where channels exist.
        /// </summary>
        static void CreateNotificationChannel(ApplicationNode app)
        {
            sNotificationManager = (NotificationManager)app.GetSystemService(Context.NotificationService);
            // NotificationChannel exists from API 26 (O) on; older versions have no channel.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                string ChannelID = "sb_push_channel";
                Java.Lang.String CharSequenceName = new Java.Lang.String("消息提醒");
                string Description = "重要消息提醒";

                NotificationChannel mChannel = new NotificationChannel(ChannelID, CharSequenceName, NotificationImportance.High);
                //配置通知渠道的属性
                mChannel.Description = Description;
                //设置通知出现时的闪灯（如果 android 设备支持的话）
                mChannel.EnableLights(true);
                mChannel.LightColor = Android.Graphics.Color.Red;
                //设置通知出现时的震动（如果 android 设备支持的话）
                mChannel.EnableVibration(true);
                // Android reads this array as alternating off/on durations in milliseconds,
                // starting with a delay.
                mChannel.SetVibrationPattern(new long[] { 100, 200, 300, 400, 500, 400, 300, 200, 400 });
                //最后在notificationmanager中创建该通知渠道
                sNotificationManager.CreateNotificationChannel(mChannel);
            }
        }
    }

    /// <summary>
    /// Identifies the page to open for a tapped notification; either field may be empty, and
    /// OpenMsgDetails prefers WebPageUrl.
    /// </summary>
    public class PushMsgInfo
    {
        public PushMsgInfo(string msgId, string webPageUrl)
        {
            MsgId = msgId;
            WebPageUrl = webPageUrl;
        }

        public string MsgId { get; set; }
        public string WebPageUrl { get; set; }
    }
}
