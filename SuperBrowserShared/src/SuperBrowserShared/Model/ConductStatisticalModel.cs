/*
 * Queues security-log records in memory and uploads them to a server from a single background
 * loop. RecordSecurityLog wraps a log with time, machine, version and user data, adds it to
 * sQueue, and sets sSaveResetEvent. The static constructor starts the loop the first time the
 * class is used. The loop sleeps on that event while the queue is empty, then drains the queue,
 * groups the items by GroupKey and posts each security-log group in one request. A failed post
 * puts the group back in the queue and pauses the loop for five seconds before it goes on.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class ConductStatisticalModel : BaseSerializable
    {
        private static readonly string TAG = "ConductStatisticalModel";
        /// <summary>
        /// Set by RecordSecurityLog and reset by the loop while the queue is empty, this event is
        /// what wakes the upload loop.
        /// </summary>
        private static readonly System.Threading.ManualResetEvent sSaveResetEvent = new System.Threading.ManualResetEvent(true);
        private static readonly System.Threading.ManualResetEvent sLoadResetEvent = new System.Threading.ManualResetEvent(true);

        private static ConcurrentQueue<DBItem> sQueue = new ConcurrentQueue<DBItem>();
        static ConductStatisticalModel()
        {
            sQueue = new ConcurrentQueue<DBItem>();
            StartUpData();
        }

        /// <summary>
        /// One queued record: GroupKey picks its upload group, Data holds the payload, and an ID,
        /// when present, is collected on a successful upload.
        /// </summary>
        [Serializable]
        public class DBItem : BaseSerializable
        {
            public int? ID { get; set; }
            public string GroupKey { get; set; }
            private string mDataString = string.Empty;
            public JObject Data { get; set; }
            public string DataString { get => mDataString; set => mDataString = value; }
        }

        private static string sLastUserId = null;
        /// <summary>
        /// Matched as a prefix in UploadData, so any key starting with this text is uploaded as a
        /// security log.
        /// </summary>
        private static string GroupSecurityLog = "group_security_log";
        private static string GroupBrowserHistoryKey = "group_browser_history";


        private static void StartUpData() {
            try
            {
                // The loop runs on its own task for the life of the process; the surrounding try
                // only covers starting that task.
                TaskHelpers.Run(() =>
                {
                    while (true)
                    {
                        // The count is checked again after Reset, so an item enqueued before Reset
                        // is not left waiting for the next RecordSecurityLog to set the event.
                        if (sQueue.Count == 0)
                        {
                            sSaveResetEvent.Reset();
                            if (sQueue.Count == 0)
                            {
                                sSaveResetEvent.WaitOne();
                            }
                        }

                        List<DBItem> uploadData = new List<DBItem>();
                        // Drains everything in the queue at this moment, so records enqueued while
                        // draining can join the same batch.
                        while (true)
                        {
                            DBItem item;
                            if (!sQueue.TryDequeue(out item))
                            {
                                break;
                            }
                            uploadData.Add(item);
                        }

                        if (uploadData.Count > 0)
                        {
                            sLoadResetEvent.Set();
                            // The upload runs on the loop's thread, so RecordSecurityLog never
                            // waits on the network, while a failed group's five-second pause
                            // delays the next batch.
                            UploadData(uploadData);
                        }
                    }
                });
            }
            catch (Exception)
            {
            }
        }

        private static List<int> UploadData(List<DBItem> datas) {
            var successIDS = new List<int>();
            try
            {
                var datasByGroup = new Dictionary<string, List<DBItem>>();
                foreach (var data in datas)
                {
                    List<DBItem> list = null;
                    if (datasByGroup.ContainsKey(data.GroupKey))
                    {
                        list = datasByGroup[data.GroupKey];
                    }
                    if (list == null)
                    {
                        list = new List<DBItem>();
                        datasByGroup[data.GroupKey] = list;
                    }

                    try
                    {
                        list.Add(data);
                    }
                    catch (Exception)
                    {
                    }
                }

                foreach (var item in datasByGroup)
                {
                    // Groups whose key doesn't start with the security-log key have already been
                    // dequeued, and they are discarded here without being uploaded.
                    if (item.Key.IndexOf(GroupSecurityLog) == 0)
                    {
                        var uploadLog = new JArray();
                        foreach (var data in item.Value)
                        {
                            // Only the "log" member of each item's Data is sent; the other fields
                            // built in RecordSecurityLog stay in the item.
                            uploadLog.Add(data.Data.Value<JObject>("log"));
                        }
                        if (uploadLog.Count > 0)
                        {
                            JObject response = null;
                            try
                            {
                                response = JsonConvert.DeserializeObject(SuperBrowserShared.Network.COMMServerAPI.SecurityAccessLog(uploadLog)) as JObject;
                            }
                            catch (Exception)
                            {
                            }
                            // Success is only a "ret" of the string "0"; any other reply,
                            // including none or one that fails to parse as an object, re-queues
                            // the whole group and so retries it, five seconds later, with no limit.
                            if (response != null && "0".Equals(response?.Value<string>("ret")))
                            {
                                foreach (var data in item.Value)
                                {
                                    // Items without an ID are counted as uploaded but add nothing
                                    // to the returned list.
                                    if (data.ID.HasValue)
                                    {
                                        successIDS.Add(data.ID.Value);
                                    }
                                }
                            }
                            else
                            {
                                foreach (var data in item.Value)
                                {
                                    sQueue.Enqueue(data);
                                }
                                System.Threading.Thread.Sleep(5000);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return successIDS;
        }

        /// <summary>
        /// Never throws. The event is set even if building the record failed, so the loop may wake
        /// and find nothing new.
        /// </summary>
        public static void RecordSecurityLog(JObject log)
        {
            try
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                var data = new DBItem
                {
                    GroupKey = GroupSecurityLog,
                    Data = new JObject
                    {
                        { "time", TimeModel.CurTime},
                        { "log", log },
                        { "machine_string_new", SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetAuthorizeMachineCode()},
                        { "client_version", version },
                        { "client_os", "Android" },
                        { "company_id", UserModel.IsGuest ? "" : UserModel.CompanyId },
                        { "user_id", UserModel.IsGuest ? SuperBrowserShared.Network.BaseServerAPI.MachineString : UserModel.UserId },
                    },
                };

                sQueue.Enqueue(data);
            }
            catch (Exception)
            {
            }
            sSaveResetEvent.Set();
        }
    }

    
}
