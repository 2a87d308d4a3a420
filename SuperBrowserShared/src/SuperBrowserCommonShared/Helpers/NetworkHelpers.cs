/*
 * Chooses a local port that is not in the system's used-port list. GetUsablePort starts from a
 * caller-supplied or randomized port and scans upward. CheckPortUse reports whether one port is
 * taken, or null when the list cannot be read.
 */
#region

using System;
using System.Net.Sockets;
using Newtonsoft.Json;

#endregion

namespace SuperBrowserCommonShared.Helpers
{
    public class NetworkHelpers
    {
        private static readonly string TAG = "NetworkHelpers";

        public static int GetUsablePort(string key = "", int startPort = 20000,
            Func<int> portCreater = null, Func<int, bool> portInspector = null)
        {
            var newPort = 0;
            if (portCreater != null)
                newPort = portCreater();
            if (newPort <= 0)
            {
                var keyPort = 0;
                if (!String.IsNullOrEmpty(key))
                    keyPort = Math.Abs(HashHelper.HashCode(key) % 1000);
                newPort = startPort + new Random(Guid.NewGuid().GetHashCode()).Next(1, 9000) +
                          keyPort;
            }

            try
            {
                var triedPorts = 0;
                
                // The used list is read once, so a port taken during the scan is not noticed. Up
                // to 10000 candidates are tried; if none fits, or the lookup throws, the last
                // candidate is returned anyway.
                var usedPorts = SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetUsedPorts();
                while (triedPorts < 10000)
                {
                    if (!usedPorts.Contains(newPort))
                    {
                        if (portInspector == null || portInspector(newPort))
                            return newPort;
                    }

                    newPort++;
                    triedPorts++;
                }
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, nameof(GetUsablePort), e);
            }

            return newPort;
        }

        public static bool? CheckPortUse(int targetPort)
        {
            try
            {
                var usedPorts = SuperBrowserCommonShared.Native.CommonNativeIMP.SysInfoHelper.GetUsedPorts();
                return usedPorts.Contains(targetPort);
            }
            catch (Exception e)
            {
                LogHelper.Exception(TAG, nameof(CheckPortUse), e);
            }

            return null;
        }
    }
}
