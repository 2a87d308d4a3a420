// Stand-in for the Java class org.android.spdy.TnetStatusCode: splits the status a TNET request
// ends with, which packs the error number and the request's stage as errno * 10 + stage (stage
// 0 = OK, -1 = not sent, -2 = send failed, -3 = response failed), and names the known errors.
using System.Linq;
using Java.Interop;

namespace org.android.spdy
{
    [JavaClass ("org/android/spdy/TnetStatusCode")]
    sealed class TnetStatusCode : JavaInstance
    {
        const int EASY_DEFAULT_ERROR = -3800;

        static readonly int [] known = {
            0, -3848, -2005, -2500, -2001, -2003, -2002, -3000, -2037, -2030, -2031, -2100, -2032, -2004, -3500, -2036, -2300,
            -2014, -2016, -2020, -2015, -2019, -2011, -2010, -2012, -2022, -2021, -2018, -2017, -2013,
            -1101, -1102, -1103, -1104, -1105, -1107, -1108, EASY_DEFAULT_ERROR,
        };

        [JavaMethod ("getErrno", "(I)I")]
        public static int GetErrno (int status) => status / 10;

        [JavaMethod ("getReqStage", "(I)I")]
        public static int GetReqStage (int status) => status % 10;

        /// <summary>The error number when it is a known TNET status, else EASY_DEFAULT_ERROR.</summary>
        [JavaMethod ("getStatusCode", "(I)I")]
        public static int GetStatusCode (int status) => known.Contains (GetErrno (status)) ? GetErrno (status) : EASY_DEFAULT_ERROR;
    }
}
