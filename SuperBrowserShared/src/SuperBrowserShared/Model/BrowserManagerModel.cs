/*
 * Keeps a process-wide registry of browser launches: one progress object per browser id, a cache
 * of data providers, a per-id state map and a list of outside observers. OpenWebBrowser is the
 * main path. It debounces the call and activates a browser that is already running. Otherwise it
 * waits for the single launch slot, builds a provider and progress, closes every other browser,
 * then starts this one. Progress objects report back through InteriorBrowserObserver, which
 * updates the state map, fans events out to registered observers and persists an encrypted
 * snapshot. Init restores that snapshot only when the user id and app version still match.
 */
using Android.Content;
using Android.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowser.App;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Browser;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;
using SuperBrowserShared.Network;
using SuperBrowserShared.Network.Public;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using static SuperBrowserShared.Native.NativeIMP;

namespace SuperBrowserShared.Model
{
    public class BrowserManagerModel
    {
        private static readonly string TAG = "BrowserManagerModel";
        public static bool IsStaratBrowser { get; set; } = false;
        /// <summary>
        /// Single observer handed to every BrowserProgress. It turns their events into state-map
        /// updates, list removals and calls to the registered observers.
        /// </summary>
        private static readonly IBrowserObserver sInteriorBrowserObserver = new InteriorBrowserObserver();
        private static readonly List<IBrowserObserver> sBrowserObserverList = new List<IBrowserObserver>();
        private static readonly IUserObserver sLoginObserver = new LoginObserver();
        /// <summary>
        /// At most one id at a time sits in openBrowserQueue; it holds the launch slot. Ids waiting
        /// for that slot sit in waitBrowserQueue. Both lists are guarded by the waitBrowserQueue
        /// lock.
        /// </summary>
        private static readonly List<string> openBrowserQueue = new List<string>();
        private static readonly List<string> waitBrowserQueue = new List<string>();
        private static readonly List<BrowserProgress> sBrowserProgressList = new List<BrowserProgress>();
        private static readonly Dictionary<string, BrowserState> sBrowserStateMap = new Dictionary<string, BrowserState>();
        /// <summary>
        /// Providers keyed by browser id. Every access in this class, including save and restore,
        /// locks sBrowserProgressList rather than this dictionary.
        /// </summary>
        private static readonly Dictionary<string, IBrowserDataProvider> sDataProviderCache = new Dictionary<string, IBrowserDataProvider>();
        /// <summary>
        /// Re-entrancy flag for CloseAllWebBrowser: a nested or concurrent close-all returns at
        /// once while one is running.
        /// </summary>
        private static bool sIsCloseAllWebBrowser = false;
        /// <summary>
        /// Set for the duration of OpenWebBrowser, so a second open that arrives meanwhile is
        /// refused with false.
        /// </summary>
        private static bool isOpenWebBrowser = false;
        /// <summary>
        /// Parameters of the last successful launch, used by OpenLastStartBrowser, ReOpenWebBrowser
        /// and the saved snapshot. They are assigned only after StarBrowser succeeds and reset only
        /// by ClearInstanceState.
        /// </summary>
        private static string lastBrowserId;
        private static int lastRunType;
        private static StarBrowseInfo lastStarInfo = null;
        /// <summary>
        /// Starts at class initialisation, so an OpenWebBrowser call within 1200 ms of the class
        /// first being touched is refused as well.
        /// </summary>
        private static int openLastStartEnterTime = Environment.TickCount;
        public static void Init()
        {
            // The observer must be registered before any login or logout happens, so the state
            // map, queue and cache are reset on those events.
            UserModel.AddUserObserver(sLoginObserver);
            OnRestoreInstanceState();
        }

        private static void OnRestoreInstanceState()
        {
            try
            {
                // The stored text is the encrypted JSON written by OnSaveInstanceState. Each
                // collection inside it is serialized again as a string of its own.
                string text = LocalStorageModel.GetLocalStorage("BrowserManagerModel_Data", false);
                if (!string.IsNullOrEmpty(text))
                {
                    text = AESDecryptString(text);
                    JObject snapshot = JObject.Parse(text);
                    string userId = snapshot.Value<string>("UserId");
                    string versionString = snapshot.Value<string>("VersionString");
                    LogHelper.Info(TAG, "OnRestoreInstanceState", "Start" + " userId:" + userId + " versionString:" + versionString);
                    // A snapshot saved under another user or another app version is discarded and
                    // wiped rather than restored.
                    if (UserModel.UserId != userId || AndroidApp.This.VersionString != versionString)
                    {
                        ClearInstanceState();
                        return;
                    }

                    lastBrowserId = snapshot.Value<string>("lastBrowserId");
                    lastRunType = snapshot.Value<int>("lastRunType");
                    lastStarInfo = SerializableHelpers.Deserialize<StarBrowseInfo>(snapshot.Value<string>("lastStarInfo"));
                    lock (sBrowserStateMap)
                    {
                        FillDictionary(sBrowserStateMap, SerializableHelpers.Deserialize<Dictionary<string, BrowserState>>(snapshot.Value<String>("sBrowserStateMap")));
                        LogHelper.Info(TAG, "OnRestoreInstanceState", "sBrowserStateMap:" + sBrowserStateMap.Count);
                    }
                    lock (sBrowserProgressList)
                    {
                        // The provider cache must be filled before the progress list is walked,
                        // because only progresses whose id has a cached provider are reattached
                        // below.
                        FillDictionary(sDataProviderCache, SerializableHelpers.Deserialize<Dictionary<string, IBrowserDataProvider>>(snapshot.Value<String>("sDataProviderCache")));
                        LogHelper.Info(TAG, "OnRestoreInstanceState", "sDataProviderCache:" + sDataProviderCache.Count);
                    }
                    lock (sBrowserProgressList)
                    {
                        List<BrowserProgress> list = SerializableHelpers.Deserialize<List<BrowserProgress>>(snapshot.Value<String>("sBrowserProgressList"));
                        if (list != null)
                        {
                            LogHelper.Info(TAG, "OnRestoreInstanceState", "browserList:" + list.Count);
                            // The list is replaced only when deserialization produced a list; a
                            // null result keeps whatever is already in memory.
                            sBrowserProgressList.Clear();
                            sBrowserProgressList.AddRange(list);
                        }

                        foreach (BrowserProgress browserProgress in sBrowserProgressList)
                        {
                            if (sDataProviderCache.ContainsKey(browserProgress.BrowserID))
                            {
                                LogHelper.Info(TAG, "OnRestoreInstanceState", "Restore BrowserProgress Item:" + browserProgress.BrowserID);
                                IBrowserDataProvider provider = sDataProviderCache[browserProgress.BrowserID];
                                // Each restored progress gets the shared interior observer and a
                                // fresh handler, just as CreateBrowserProgress does for new ones.
                                // Its provider is then restored too.
                                browserProgress.OnRestoreInstanceState(provider, sInteriorBrowserObserver, new BrowserProgressHander());
                                provider.OnRestoreInstanceState();
                            }
                        }
                    }

                    LogHelper.Info(TAG, "OnRestoreInstanceState", "End");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Replaces the contents of oldData with those of newData in place, so other holders of the
        /// same dictionary instance see the change. If either argument is null, oldData is left
        /// untouched.
        /// </summary>
        private static void FillDictionary<TKey, TValue>(Dictionary<TKey, TValue> oldData, Dictionary<TKey, TValue> newData)
        {
            if (newData == null || oldData == null)
            {
                return;
            }
            oldData.Clear();
            foreach (KeyValuePair<TKey, TValue> keyValuePair in newData)
            {
                oldData[keyValuePair.Key] = keyValuePair.Value;
            }
        }

        /// <summary>
        /// Writes the last-launch fields, the three collections and the current user id and app
        /// version as one JSON object. The identity fields let OnRestoreInstanceState reject a
        /// stale snapshot. Each collection is serialized under its own lock.
        /// </summary>
        private static void OnSaveInstanceState()
        {
            var jsObj = new JObject();
            jsObj["lastBrowserId"] = lastBrowserId;
            jsObj["lastRunType"] = lastRunType;
            jsObj["lastStarInfo"] = SerializableHelpers.Serialize(lastStarInfo);
            jsObj["UserId"] = UserModel.UserId;
            jsObj["VersionString"] = AndroidApp.This.VersionString;
            lock (sBrowserProgressList)
            {
                jsObj["sBrowserProgressList"] = SerializableHelpers.Serialize(sBrowserProgressList);
            }
            lock (sBrowserProgressList)
            {
                jsObj["sDataProviderCache"] = SerializableHelpers.Serialize(sDataProviderCache);
            }
            lock (sBrowserStateMap)
            {
                jsObj["sBrowserStateMap"] = SerializableHelpers.Serialize(sBrowserStateMap);
            }
            LocalStorageModel.SetLocalStorage("BrowserManagerModel_Data", AESEncryptString(jsObj.ToString(Formatting.None)), false);
        }

        /// <summary>
        /// Wipes both the stored snapshot and the in-memory state. After this, HasLastStartBrowser
        /// is false and ReOpenWebBrowser refuses every id.
        /// </summary>
        public static void ClearInstanceState()
        {
            LocalStorageModel.SetLocalStorage("BrowserManagerModel_Data", null, false);
            lastBrowserId = null;
            lastRunType = 0;
            lastStarInfo = null;
            lock (sBrowserProgressList)
            {
                sBrowserProgressList.Clear();
            }
            lock (sBrowserProgressList)
            {
                sDataProviderCache.Clear();
            }
            lock (sBrowserStateMap)
            {
                sBrowserStateMap.Clear();
            }
        }

        /// <summary>
        /// Both directions use the same key built from TAG, so only text written by
        /// AESEncryptString decrypts here.
        /// </summary>
        private static string AESDecryptString(string data)
        {
            return SecurityHelper.AESDecryptString(data, TAG + TAG);
        }

        private static string AESEncryptString(string data)
        {
            return SecurityHelper.AESEncryptString(data, TAG + TAG);
        }

        /// <summary>
        /// Reuses the cached provider for this id only when its isVideoAuthType equals the
        /// request's, and refreshes it with the new JSON. Otherwise a new provider replaces the
        /// cache entry. For example, a cached provider with isVideoAuthType false and a request
        /// with true produce a new provider. starInfo must not be null; OpenWebBrowser guarantees
        /// this.
        /// </summary>
        private static IBrowserDataProvider CreateDataProvider(string browserId, int runType, StarBrowseInfo starInfo)
        {
            lock (sBrowserProgressList)
            {
                IBrowserDataProvider browserDataProvider = null;
                if (sDataProviderCache.ContainsKey(browserId) && sDataProviderCache[browserId].isVideoAuthType == starInfo.isVideoAuthType)
                {
                    browserDataProvider = sDataProviderCache[browserId];
                }
                if (browserDataProvider != null)
                {
                    browserDataProvider.UpdataData(browserId, starInfo.GetJsonData());
                }
                else
                {
                    browserDataProvider = new BrowserDataProvider(browserId, runType, starInfo);
                    sDataProviderCache[browserId] = browserDataProvider;
                }
                return browserDataProvider;
            }
        }

        private static BrowserProgress CreateBrowserProgress(IBrowserDataProvider dataProvider)
        {
            return new BrowserProgress(dataProvider, sInteriorBrowserObserver, new BrowserProgressHander());
        }

        public static int GetBrowserCount()
        {
            lock (sBrowserProgressList)
            {
                return sBrowserProgressList.Count;
            }
        }

        public static void ClearCache()
        {
            lock (sBrowserProgressList)
            {
                sDataProviderCache.Clear();
            }
        }

        public static void ClearCache(string browserId)
        {
            lock (sBrowserProgressList)
            {
                if (sDataProviderCache.ContainsKey(browserId))
                {
                    sDataProviderCache.Remove(browserId);
                }
            }
        }

        /// <summary>
        /// Builds one JSON object per state entry, keyed store_id, start_status, progress and msg.
        /// An empty map gives an empty array.
        /// </summary>
        public static JArray GetBrowserStateList()
        {
            var stateList = new JArray();
            lock (sBrowserStateMap)
            {
                foreach (KeyValuePair<string, BrowserState> kv in sBrowserStateMap)
                {
                    stateList.Add(new JObject()
                    {
                        ["store_id"] = kv.Key,
                        ["start_status"] = kv.Value.status,
                        ["progress"] = kv.Value.progress,
                        ["msg"] = kv.Value.msg,
                    });
                }
                return stateList;
            }
        }

        public static BrowserState GetBrowserStateById(string browserId)
        {
            lock (sBrowserStateMap)
            {
                return sBrowserStateMap.ContainsKey(browserId) ? sBrowserStateMap[browserId] : null;
            }
        }

        /// <summary>
        /// An observer already registered is not added again, so it is notified once per event.
        /// </summary>
        public static void AddBrowserObserver(IBrowserObserver browserObserver)
        {
            lock (sBrowserObserverList)
            {
                if (!sBrowserObserverList.Contains(browserObserver))
                {
                    sBrowserObserverList.Add(browserObserver);
                }
            }
        }

        public static void RemoveBrowserObserver(IBrowserObserver browserObserver)
        {
            lock (sBrowserObserverList)
            {
                if (sBrowserObserverList.Contains(browserObserver))
                {
                    sBrowserObserverList.Remove(browserObserver);
                }
            }
        }

        /// <summary>
        /// Returns 0 when no progress with this id is registered.
        /// </summary>
        public static int FindBrowserDebuggPortById(string browserId)
        {
            lock (sBrowserProgressList)
            {
                foreach (BrowserProgress browserProgress in sBrowserProgressList)
                {
                    if (browserId.Equals(browserProgress.BrowserID))
                    {
                        return browserProgress.DebuggPort;
                    }
                }

                return 0;
            }
        }

        public static IBrowserDataProvider FindBrowserDataProvider(string browserId)
        {
            lock (sBrowserProgressList)
            {
                if (sDataProviderCache.ContainsKey(browserId))
                {
                    return sDataProviderCache[browserId];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the position of the first progress with this id, or -1 for a null or unknown id.
        /// The caller must hold the sBrowserProgressList lock, because the list is enumerated
        /// without one.
        /// </summary>
        private static int FindIndexById(string browserId)
        {
            int index = 0;
            if (browserId != null)
            {
                foreach (BrowserProgress browserProgress in sBrowserProgressList)
                {
                    if (browserId.Equals(browserProgress.BrowserID))
                    {
                        return index;
                    }

                    index++;
                }
            }

            return -1;
        }

        /// <summary>
        /// Blocks the calling thread until this id takes the launch slot, polling every 500 ms. It
        /// returns false if the id leaves the wait queue meanwhile, as OnPreLogout does by clearing
        /// it.
        /// </summary>
        private static bool PreBrowserWaitQueue(string browserId)
        {
            lock (waitBrowserQueue)
            {
                if (!waitBrowserQueue.Contains(browserId))
                {
                    // Duplicate ids are not queued twice. If two threads wait on the same id, the
                    // first one to take the slot removes it, and the other then sees it missing
                    // and returns false.
                    waitBrowserQueue.Add(browserId);
                }
            }

            while (true)
            {
                lock (waitBrowserQueue)
                {
                    if (!waitBrowserQueue.Contains(browserId))
                    {
                        return false;
                    }
                    // The slot is free only when openBrowserQueue is empty, so launches run
                    // strictly one after another.
                    if (openBrowserQueue.Count < 1)
                    {
                        waitBrowserQueue.Remove(browserId);
                        openBrowserQueue.Add(browserId);
                        break;
                    }
                }

                Thread.Sleep(500);
            }

            return true;
        }

        /// <summary>
        /// Releases the launch slot held by this id; an id that holds no slot is ignored.
        /// </summary>
        private static void PostBrowserWaitQueue(string browserId)
        {
            lock (waitBrowserQueue)
            {
                if (openBrowserQueue.Contains(browserId))
                {
                    openBrowserQueue.Remove(browserId);
                }
            }
        }

        /// <summary>
        /// True only when a progress for the last launched id is still registered and reports its
        /// browser as started.
        /// </summary>
        public static bool HasLastStartBrowser()
        {
            lock (sBrowserProgressList)
            {
                int index = FindIndexById(lastBrowserId);
                BrowserProgress currentBrowserProgress = index == -1 ? null : sBrowserProgressList[index];
                if (currentBrowserProgress != null && currentBrowserProgress.IsBrowserStart)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true once the reopen has been scheduled on a background task, not once it has
        /// succeeded. The task's own result is discarded.
        /// </summary>
        public static bool OpenLastStartBrowser()
        {
            if (HasLastStartBrowser())
            {
                TaskHelpers.Run(() =>
                {
                    OpenWebBrowser(lastBrowserId, lastRunType, lastStarInfo);
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// The progress is looked up under the lock, but IsBrowserStart is checked again inside the
        /// task, so the upload is skipped if the browser stopped in between.
        /// </summary>
        public static void UploadLastBrowserData()
        {
            BrowserProgress browserProgress = null;
            lock (sBrowserProgressList)
            {
                int index = FindIndexById(lastBrowserId);
                browserProgress = index == -1 ? null : sBrowserProgressList[index];
            }
            if (browserProgress != null)
            {
                TaskHelpers.Run(() =>
                {
                    if (browserProgress.IsBrowserStart)
                    {
                        browserProgress.OnUploadData();
                    }
                });
            }
        }

        /// <summary>
        /// Returns true when the browser is running afterwards, either activated or freshly
        /// launched. False covers a call made within 1200 ms of the last accepted one, a failed
        /// install check, an open already in progress, a lost wait-queue slot or a failed launch.
        /// </summary>
        public static bool OpenWebBrowser(string browserId, int runType, StarBrowseInfo starInfo = null)
        {
            // Debounce. Calls at ticks 10000 and 10800 differ by 800, which is under 1200, so the
            // second returns false and does not move the timestamp. A call at 11300 then passes.
            if (Environment.TickCount - openLastStartEnterTime < 1200)
            {
                return false;
            }
            openLastStartEnterTime = Environment.TickCount;
            if (!WndowHelper.CheckInstalledAndShowTip())
            {
                return false;
            }
            if (isOpenWebBrowser)
            {
                return false;
            }
            isOpenWebBrowser = true;
            if (starInfo == null)
            {
                // A default info object is needed because CreateDataProvider and UpdataData read
                // starInfo unconditionally.
                starInfo = new StarBrowseInfo(null, null, false, false, false);
            }

            BrowserProgress browserProgress = null;
            bool isOpened = false;
            try
            {
                lock (sBrowserProgressList)
                {
                    int index = FindIndexById(browserId);
                    browserProgress = index == -1 ? null : sBrowserProgressList[index];
                }
                if (browserProgress != null)
                {
                    IBrowserDataProvider dataProvider = browserProgress.GetDataProvider();
                    if (dataProvider != null)
                    {
                        dataProvider.UpdataData(browserId, starInfo.GetJsonData());
                        lock (sBrowserProgressList)
                        {
                            // A running browser is only brought to the front when its id is still
                            // in the provider cache. ReOpenWebBrowser clears that entry, so its
                            // call falls through to a full relaunch.
                            if (sDataProviderCache.ContainsKey(browserId) && browserProgress.IsBrowserStart)
                            {
                                browserProgress.SetActivated();
                                isOpened = true;
                            }
                        }
                    }
                    else
                    {
                        lock (sBrowserProgressList)
                        {
                            // A progress without a provider cannot be reused, so it is dropped
                            // from the list before a new one is built.
                            sBrowserProgressList.Remove(browserProgress);
                        }
                        browserProgress = null;
                    }
                }
                if (!isOpened && PreBrowserWaitQueue(browserId))
                {
                    if (browserProgress != null)
                    {
                        // An existing progress that could not just be activated is closed with
                        // state 6 before its replacement is created.
                        browserProgress.OnClose(6);
                    }
                    browserProgress = CreateBrowserProgress(CreateDataProvider(browserId, runType, starInfo));
                    lock (sBrowserProgressList)
                    {
                        sBrowserProgressList.Add(browserProgress);
                    }
                    // The new progress is registered and reports 0 before the others are closed.
                    // It also reports 100 only after StarBrowser succeeds, so observers see a
                    // running state for the whole launch.
                    browserProgress.OnRunningBrowser(0);
                    // Every other browser is closed, with this id as the filter so the one being
                    // launched survives. The call blocks until all those closes finish.
                    CloseAllWebBrowser(0, null, browserId);
                    if (browserProgress.StarBrowser())
                    {
                        isOpened = true;
                        lastBrowserId = browserId;
                        lastRunType = runType;
                        lastStarInfo = starInfo;
                        browserProgress.OnRunningBrowser(100);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Exception(TAG, "OpenWebBrowser", ex, browserId);
                // Failures are reported through the same interior observer as normal events, so
                // the state map and registered observers see them too.
                sInteriorBrowserObserver.OnOpenFailureBrowser(browserId, BrowserProgress.OpenException, null);
            }
            // The launch slot is released on every path, also when creating the progress threw;
            // PostBrowserWaitQueue does nothing when this id holds no slot.
            PostBrowserWaitQueue(browserId);
            isOpenWebBrowser = false;
            return isOpened;
        }

        /// <summary>
        /// Compares with the last successfully launched id only; it stays true after that browser
        /// closes until ClearInstanceState runs.
        /// </summary>
        public static bool IsOpenWebBrowser(string browserId)
        {
            return lastBrowserId == browserId;
        }

        /// <summary>
        /// Works only for the id of the last successful launch. It drops the cached provider first,
        /// so OpenWebBrowser closes any running instance and launches anew with the saved run type
        /// and info. Any other id shows a long toast and returns false.
        /// </summary>
        public static bool ReOpenWebBrowser(string browserId)
        {
            if (!string.IsNullOrEmpty(lastBrowserId) && lastBrowserId == browserId)
            {
                ClearCache(browserId);
                return OpenWebBrowser(lastBrowserId, lastRunType, lastStarInfo);
            }
            else
            {
                Toast.MakeText(AndroidApp.This, "没有已启动过的账号", ToastLength.Long).Show();
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no progress is registered for the id. The close runs under the
        /// per-browser lock from LockHelpers.
        /// </summary>
        public static void CloseWebBrowser(string browserId, int exitedState = 0)
        {
            BrowserProgress browserProgress = null;
            lock (sBrowserProgressList)
            {
                int index = FindIndexById(browserId);
                browserProgress = index == -1 ? null : sBrowserProgressList[index];
            }

            if (browserProgress != null)
            {
                lock (LockHelpers.GetBrowserLock(browserId))
                {
                    browserProgress.OnClose(exitedState);
                }
            }
        }

        /// <summary>
        /// Closes the browser with state 6, drops its cached provider and deletes its local
        /// user-data folder. When onlyLocal is false, it also asks the server to delete the cookie
        /// profile. statusCode stays -1 if an exception occurs before the server call, and is 200
        /// for a local-only clear.
        /// </summary>
        public static bool ClearBrowserUserData(string browserId, bool onlyLocal, out string statusCode)
        {
            lock (LockHelpers.GetBrowserLock(browserId))
            {
                statusCode = "-1";
                try
                {
                    string browserDataPath = Path.Combine(FilePathConfig.BaseUserDataPath, browserId);
                    CloseWebBrowser(browserId, 6);
                    ClearCache(browserId);
                    if (Directory.Exists(browserDataPath))
                    {
                        try
                        {
                            Directory.Delete(browserDataPath, true);
                        }
                        catch
                        {
                            // If a recursive delete fails, each file found is deleted one by one
                            // instead. Empty folders may remain, and a file that still cannot be
                            // deleted throws into the outer catch.
                            List<string> fileList = new List<string>();
                            FileHelpers.FindAllFileInPath(browserDataPath, fileList);
                            foreach (var filePath in fileList)
                            {
                                File.Delete(filePath);
                            }
                        }
                    }
                    if (onlyLocal)
                    {
                        statusCode = "200";
                        return true;
                    }
                    // Success requires the response to parse as a JSON object whose ret value is
                    // the string 0. Any other shape or value returns false.
                    return JsonConvert.DeserializeObject(SSOSServerAPI.DeleteCookieProfile(UserModel.CompanyId, UserModel.UserId, browserId, out statusCode)) is JObject jsonData && jsonData?.Value<string>("ret") == "0";
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Closes browsers in parallel, one task each, skipping filterBrowserId and, when ipType is
        /// given, any browser whose IP type differs. A null filter closes every browser. Each close
        /// locks its progress object.
        /// </summary>
        public static void CloseAllWebBrowser(int exitedState, int? ipType = null, string filterBrowserId = null)
        {
            if (sIsCloseAllWebBrowser)
            {
                return;
            }
            // State 5 ignores the filter, so even the named browser is closed.
            if (5 == exitedState)
            {
                filterBrowserId = null;
            }
            sIsCloseAllWebBrowser = true;
            List<BrowserProgress> copyData2CloseList = new List<BrowserProgress>();
            lock (sBrowserProgressList)
            {
                // The closes work on a copy, because each close can remove its progress from the
                // live list through OnCloseBrowser.
                copyData2CloseList.AddRange(sBrowserProgressList);
            }
            List<Task> closeTaskList = new List<Task>();
            foreach (BrowserProgress item in copyData2CloseList)
            {
                if (!item.BrowserID.Equals(filterBrowserId))
                {
                    if (ipType != null && ipType != item.GetIpType())
                    {
                        continue;
                    }
                    closeTaskList.Add(TaskHelpers.Run(() =>
                    {
                        lock (item)
                        {
                            item.OnClose(exitedState);
                        }
                    }));
                }
            }

            // Blocks until every close finishes. An exception from a close task surfaces here; the
            // flag is reset all the same, so later close-alls still run.
            try
            {
                foreach (Task item in closeTaskList)
                {
                    item.Wait();
                }
            }
            finally
            {
                sIsCloseAllWebBrowser = false;
            }
        }





        class LoginObserver : IUserObserver
        {
            /// <summary>
            /// A new login starts with an empty state map, so states from the previous user are not
            /// reported.
            /// </summary>
            public void OnLogin(JObject result, bool isLocalLogin)
            {
                lock (sBrowserStateMap)
                {
                    sBrowserStateMap.Clear();
                }
            }

            public void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
            {

            }

            /// <summary>
            /// Clearing the wait queue makes any open blocked in PreBrowserWaitQueue return false.
            /// All browsers are then closed with state 2, and the provider cache is dropped.
            /// </summary>
            public void OnPreLogout(string userId)
            {
                lock (waitBrowserQueue)
                {
                    waitBrowserQueue.Clear();
                }
                CloseAllWebBrowser(2, null);
                ClearCache();
            }
        }

        class InteriorBrowserObserver : IBrowserObserver
        {
            public void OnOpenSucceedBrowser(string browserId)
            {
                // The snapshot is written before this id's entry is set to status 3 below, so the
                // saved state map holds the entry as it was before.
                OnSaveInstanceState();
                lock (sBrowserStateMap)
                {
                    // Status 3 is written on success, 2 on failure and 1 while a launch is
                    // running. OnCloseBrowser removes the entry.
                    sBrowserStateMap[browserId] = new BrowserState() { browserId = browserId, status = 3 };
                }
                // Observers are notified outside the sBrowserObserverList lock, from a copy taken
                // under it, so adding or removing an observer meanwhile does not break the loop.
                IBrowserObserver[] observers;
                lock (sBrowserObserverList)
                {
                    observers = sBrowserObserverList.ToArray();
                }
                foreach (var item in observers)
                {
                    item.OnOpenSucceedBrowser(browserId);
                }
                OpenBorwserRecoder(browserId, true);
            }

            public void OnOpenFailureBrowser(string browserId, int state, string msg)
            {
                lock (sBrowserStateMap)
                {
                    sBrowserStateMap[browserId] = new BrowserState() { browserId = browserId, status = 2, msg = msg };

                }
                LogHelper.Warn(TAG, "OnOpenFailureBrowser", "state=" + state + "\nmsg=" + msg, browserId);
                foreach (var item in sBrowserObserverList)
                {
                    item.OnOpenFailureBrowser(browserId, state, msg);
                }
                // The failure reason sent with the event falls back to the text StateMsg gives for
                // the state when msg is empty.
                OpenBorwserRecoder(browserId, false, state, msg);
            }

            public void OnRunningBrowser(string browserId, int mode, int progress)
            {
                lock (sBrowserStateMap)
                {
                    sBrowserStateMap[browserId] = new BrowserState() { browserId = browserId, status = 1, progress = progress };
                }
                foreach (var item in sBrowserObserverList)
                {
                    item.OnRunningBrowser(browserId, mode, progress);
                }
            }

            /// <summary>
            /// Removes the id's state and notifies observers. Unless the state is 9, it also
            /// removes the progress from the list, so a later OpenWebBrowser builds a new one. The
            /// browser's data is then handed to AutoClearDataModel in every case.
            /// </summary>
            public void OnCloseBrowser(string browserId, int state)
            {
                lock (sBrowserStateMap)
                {
                    if (sBrowserStateMap.ContainsKey(browserId))
                    {
                        sBrowserStateMap.Remove(browserId);
                    }
                }
                foreach (var item in sBrowserObserverList)
                {
                    item.OnCloseBrowser(browserId, state);
                }
                if (9 != state)
                {
                    lock (sBrowserProgressList)
                    {
                        int index = FindIndexById(browserId);
                        BrowserProgress browserProgress = index == -1 ? null : sBrowserProgressList[index];
                        if (browserProgress != null)
                        {
                            sBrowserProgressList.RemoveAt(index);
                        }
                    }
                }
                AutoClearDataModel.AutoClearBrowserUserData(browserId);
            }

            public void OnBrowserEnvironmentFinish(string browserId, string arguments, int debuggingPort)
            {
                foreach (var item in sBrowserObserverList)
                {
                    item.OnBrowserEnvironmentFinish(browserId, arguments, debuggingPort);
                }
            }

            /// <summary>
            /// Sends one open_shop_result count event per open result, with state 0 for a success.
            /// </summary>
            private void OpenBorwserRecoder(string browserID, bool isSuccess, int state = 0, string failReason = "")
            {
                JObject jsObj = new JObject
                {
                    ["is_success"] = isSuccess,
                    ["open_state"] = state,
                    ["shop_id"] = browserID,
                    ["browser_kernel"] = "Chromium",
                    ["fail_reason"] = string.IsNullOrEmpty(failReason) ? StateMsg.GetOpenResultMsg(state) : failReason
                };
                AnalysisHelper.RecordCountEvent("open_shop_result", jsObj);
            }
        }
    }
}
