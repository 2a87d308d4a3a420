// Stand-in for android.os.Build and android.util.Log: the device this stand-in plays is the host
// machine, and the device log is the standard error stream.
using System;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        O = 26,
        P = 28,
        Q = 29,
    }

    public static class Build
    {
        /// <summary>Android's value for a property the device does not report.</summary>
        public const string Unknown = "unknown";

        public static string Model => Environment.MachineName;

        public static string Manufacturer => Unknown;

        public static string Brand => Unknown;

        public static class VERSION
        {
            public static string Release => Environment.OSVersion.Version.ToString ();

            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Info (string tag, string msg) => Print ('I', tag, msg);

        public static int Warn (string tag, string msg) => Print ('W', tag, msg);

        public static int Error (string tag, string msg) => Print ('E', tag, msg);

        static int Print (char priority, string tag, string msg)
        {
            var line = priority + "/" + tag + ": " + msg;
            Console.Error.WriteLine (line);
            return line.Length;
        }
    }
}
