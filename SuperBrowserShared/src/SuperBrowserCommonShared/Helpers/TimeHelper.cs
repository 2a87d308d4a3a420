using System;

namespace SuperBrowserCommonShared.Helpers
{
    public static class TimeHelper
    {
        /// <summary>
        /// Unix time in seconds: ten digits for every date from 2001 to 2286, so the text of two
        /// values sorts as the values do.
        /// </summary>
        public static long GetTime()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>Unix time in seconds of a date; a date of unspecified kind counts as local time.</summary>
        public static long GetTime(DateTime time)
        {
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        public static long GetMillisecondTime()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
