using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SuperBrowserCommonShared.Helpers
{
    /// <summary>
    /// Background work: Run for short jobs on the thread pool, RunLong for loops that live for a
    /// long time on a thread of their own.
    /// </summary>
    public static class TaskHelpers
    {
        private static readonly List<Task> sRunning = new List<Task>();

        /// <summary>
        /// Many short jobs block on the network or on a lock, so the pool starts with enough
        /// threads that they do not wait for the pool to grow.
        /// </summary>
        public static void Init()
        {
            ThreadPool.GetMinThreads(out var workerThreads, out var ioThreads);
            ThreadPool.SetMinThreads(Math.Max(workerThreads, 32), ioThreads);
        }

        public static Task Run(Action action)
        {
            var task = Task.Run(action);
            lock (sRunning)
            {
                sRunning.RemoveAll(t => t.IsCompleted);
                sRunning.Add(task);
            }
            return task;
        }

        /// <summary>Waits until the short jobs that Run started before this call have ended.</summary>
        public static void WaitRunning()
        {
            Task[] running;
            lock (sRunning)
            {
                running = sRunning.ToArray();
            }
            Task.WhenAll(running).ContinueWith(t => { }).Wait();
        }

        public static Task RunLong(Action action)
        {
            return Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Calls action until it returns true, at most tries times, waiting delayMs between tries;
        /// a throw counts as a failed try. True when a try succeeded.
        /// </summary>
        public static bool AutoTryRun(Func<bool> action, int delayMs, int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                if (i > 0)
                {
                    Thread.Sleep(delayMs);
                }
                try
                {
                    if (action())
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Warn("TaskHelpers", "AutoTryRun", e);
                }
            }
            return false;
        }
    }
}
