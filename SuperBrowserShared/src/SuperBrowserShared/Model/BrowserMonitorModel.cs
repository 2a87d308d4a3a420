/*
 * Collects page URLs for one browser and uploads them in batches from one background loop.
 * OnPageStarted adds each URL to a shared queue under a lock on the list. The first call made
 * while no loop is running sets isUploading and starts the loop. Every five seconds the loop
 * copies at most the newest 1000 queued URLs and sends them through UploadBrowsingHistory; on
 * success it removes exactly that many from the front. The loop ends when the queue is empty after
 * a successful upload, or after the browser has been reported stopped for several rounds;
 * OnBrowserStart and OnBrowserDispose set that stopped state.
 */
using System;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SuperBrowserShared.Network;

namespace SuperBrowserShared.Model
{
    [Serializable]
    public class BrowserMonitorModel : BaseSerializable
    {
        private readonly string browserID;
        /// <summary>
        /// Set by OnBrowserStart and cleared by OnBrowserDispose; the upload loop reads it each
        /// round to decide when to give up.
        /// </summary>
        private bool isBrowserStart = false;
        /// <summary>
        /// Sent with every batch; it keeps its last value after the browser is disposed.
        /// </summary>
        private string originalIp;
        private readonly List<string> uploadBrowsingHistoryList = new List<string>();
        /// <summary>
        /// True while an upload loop owns the queue; it is read and written only under the list
        /// lock, so at most one loop runs at a time.
        /// </summary>
        [NonSerialized]
        private bool isUploading = false;

        public BrowserMonitorModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public BrowserMonitorModel(string browserID)
        {
            this.browserID = browserID;
        }

        public void OnBrowserStart(string originalIp)
        {
            isBrowserStart = true;
            this.originalIp = originalIp;
        }

        public void OnBrowserDispose()
        {
            isBrowserStart = false;
        }

        public void OnPageStarted(string url)
        {
            // Null or empty URLs are dropped without starting anything.
            if (url != null && url.Length > 0)
            {
                lock (uploadBrowsingHistoryList)
                {
                    uploadBrowsingHistoryList.Add(url);

                    // Only a call made while no upload loop runs starts one; later calls just
                    // enqueue.
                    if (isUploading)
                    {
                        return;
                    } 
                    isUploading = true;
                }

                TaskHelpers.Run(() =>
                {
                    int offlineCount = 0;

                    while (true)
                    {
                        if (!isBrowserStart)
                        {
                            // Counts consecutive rounds with the browser stopped. With the limit
                            // of 5, the sixth stopped check ends the loop, after five more
                            // sleep-and-upload rounds of about 25 seconds of waiting.
                            offlineCount++;

                            if (offlineCount > 5)
                            {
                                // What is still queued goes with the batch of the next loop.
                                lock (uploadBrowsingHistoryList)
                                {
                                    isUploading = false;
                                }
                                return;
                            }
                        }
                        else
                        {
                            offlineCount = 0;
                        }

                        Thread.Sleep(5000);

                        List<string> localBrowsingList = new List<string>();

                        lock (uploadBrowsingHistoryList)
                        {
                            // Keeps only the newest 1000 URLs; with 1200 queued, the 200 oldest
                            // are dropped before the copy.
                            if (uploadBrowsingHistoryList.Count > 1000)
                            {
                                uploadBrowsingHistoryList.RemoveRange(0, uploadBrowsingHistoryList.Count - 1000);
                            }

                            localBrowsingList.AddRange(uploadBrowsingHistoryList);
                        }

                        // A failed upload leaves the queue as it is, so the same URLs plus any new
                        // ones are retried after the next five-second sleep.
                        if (UploadBrowsingHistory(localBrowsingList))
                        {
                            lock (uploadBrowsingHistoryList)
                            {
                                // Only appends happen between the copy and this removal, so the
                                // first localBrowsingList.Count entries are the ones just sent,
                                // and URLs added meanwhile stay queued.
                                uploadBrowsingHistoryList.RemoveRange(0, localBrowsingList.Count);

                                if(uploadBrowsingHistoryList.Count == 0){
                                    isUploading = false;
                                    break;
                                }
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 浏览统计
        /// </summary>
        /// <returns></returns>
        private bool UploadBrowsingHistory(List<string> uploadList)
        {
            // Guests report under the machine string instead of the user id.
            string userId = UserModel.UserId;
            if (UserModel.IsGuest)
            {
                userId = BaseServerAPI.MachineString;
            }

            var json = COMMServerAPI.BrowsingHistory(userId, browserID, originalIp, uploadList);
            // A null reply, one that is not JSON or anything but ret "0" counts as failure and
            // keeps the batch for the next round.
            try
            {
                return (json != null ? JsonConvert.DeserializeObject(json) as JObject : null)?.Value<string>("ret") == "0";
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
