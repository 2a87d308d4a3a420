/*
 * Static helpers: packagePath derives the data directory from the files directory, and
 * getRandomStr builds random alphanumeric strings.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Net;

namespace SuperBrowser.VPNService
{
    class VpnServiceUtils
    {
        public static string packagePath(Context context)
        {
            // Removes every "files" substring, so /data/user/0/app/files becomes
            // /data/user/0/app/.
            return context.FilesDir.ToString().Replace("files", "");
        }

        public static string getRandomStr(int length = 6)
        {
            Random random = new Random();
            // Each character is drawn from 62 letters and digits with a new Random per call; a
            // length of 0 gives an empty string.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789", length)
                                        .Select(s => s[random.Next(s.Length)]).ToArray());
        }
    }
}
