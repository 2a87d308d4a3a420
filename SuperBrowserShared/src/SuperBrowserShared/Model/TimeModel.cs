using System;
using System.Diagnostics;
using SuperBrowserCommonShared.Helpers;

namespace SuperBrowserShared.Model
{
    /// <summary>The app's clocks: how long it has run, and the time now.</summary>
    public static class TimeModel
    {
        private static readonly Stopwatch sRunTime = Stopwatch.StartNew();

        /// <summary>Starts the run time at the app's start.</summary>
        public static void Init()
        {
            sRunTime.Restart();
        }

        /// <summary>Milliseconds since Init.</summary>
        public static long SysTickCount => sRunTime.ElapsedMilliseconds;

        /// <summary>Unix time in seconds.</summary>
        public static long CurSysTime => TimeHelper.GetTime();

        public static DateTime CurTime => DateTime.Now;
    }
}
