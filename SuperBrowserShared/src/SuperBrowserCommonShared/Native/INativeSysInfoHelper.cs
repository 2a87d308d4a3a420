/*
 * Contract for host system queries: machine codes and info as strings or JSON, connectivity, app
 * and core version strings, asset streams by file name, app data and download paths, and ports in
 * use.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;

namespace SuperBrowserCommonShared.Native
{
    public interface INativeSysInfoHelper
    {
        void MakeMachineCode(out string machine_string, out string machine_name);

        string GetAuthorizeMachineCode();

        string GetBrowserMachineCode();

        JObject GetMachineInfo();

        bool IsConnectInternet();

        string GetVersionCode();

        string GetCoreVersionCode();

        Stream GetAssets(string file);

        string AppDataDir { get; }

        string DefaultBrowserDownloadPath { get; }

        List<int> GetUsedPorts();

        void LongTouchBox(JObject stroreInfo);
    }
}
