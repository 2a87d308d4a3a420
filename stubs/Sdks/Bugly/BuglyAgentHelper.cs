// Stand-in for the Bugly crash-report agent (Com.Chteam.Agent): there is no report server, so a
// posted exception is kept in memory (and printed to standard error) where a test can read it.
using System;
using System.Collections.Generic;

namespace Com.Chteam.Agent
{
    public static class BuglyAgentHelper
    {
        static readonly List<Java.Lang.Throwable> posted = new List<Java.Lang.Throwable> ();

        /// <summary>The exceptions posted so far.</summary>
        public static IReadOnlyList<Java.Lang.Throwable> Posted {
            get {
                lock (posted)
                    return posted.ToArray ();
            }
        }

        [Obsolete ("Reports go to the crash agent's own server.")]
        public static void PostCatchedException (Java.Lang.Throwable throwable)
        {
            lock (posted)
                posted.Add (throwable);
            Console.Error.WriteLine ("Bugly: " + throwable);
        }
    }
}
