/*
 * Stores the tunnel's browser id, remote ip and port, and local listening port as one JSON file in
 * the app's data directory, and reads that file back into a ZxSTunnelConfig.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace SuperBrowserShared
{
    public class ZxSTunnelConfig
    {
        public string browserId;
        public string ip;
        public int port;
        public int localPort;

        //config
        public static string configPath => Path.Combine(SuperBrowser.App.AndroidApp.This.DataDir.AbsolutePath, "ZxSTunnel.conf");

        public static bool isConfigExist()
        {
            return File.Exists(configPath);
        }

        public static void cleanFile()
        {
            if (File.Exists(configPath))
            {
                File.Delete(configPath);
            }
        }
        /// <summary>
        /// Overwrites any earlier file; errors while writing are swallowed, so a caller cannot tell
        /// whether the file was saved.
        /// </summary>
        public static void saveConfig(string browserId, string ip, int port, int localPort)
        {
            try
            {
                var json = new JObject();
                json.Add("browserId", browserId);
                json.Add("ip", ip);
                json.Add("port", port);
                json.Add("localPort", localPort);

                File.WriteAllText(configPath, json.ToString());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Null when the file is missing, unreadable, not JSON or without its ports, so no tunnel
        /// is started from half a config.
        /// </summary>
        public static ZxSTunnelConfig getConfig()
        {
            ZxSTunnelConfig tunnelConfig = new ZxSTunnelConfig();
            try
            {
                JObject json = JObject.Parse(File.ReadAllText(configPath));
                if (json != null)
                {
                    // A missing browserId or ip only leaves that field null, while a missing port
                    // makes the parse below fail.
                    tunnelConfig.browserId = json["browserId"]?.ToString();
                    tunnelConfig.ip = json["ip"]?.ToString();
                    // A saved port of 8080 comes back as the text "8080" and parses to 8080; a
                    // null value makes Int32.Parse throw, which leads to the catch below.
                    tunnelConfig.localPort = Int32.Parse(json["localPort"]?.ToString());
                    tunnelConfig.port = Int32.Parse(json["port"]?.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("getConfigByBrowserID Exception :" + ex.Message);
                return null;
            }

            return tunnelConfig;
        }
    }
}
