/*
 * Exposes app-wide state through IAppHander and routes log entries to their outputs. The
 * properties forward to static config and model values: the exit flag, log paths, the current
 * user, the browser run mode and the tick count. NotifyPrintLog sends each entry to the console
 * and to the native LogModule, and reports exceptions and errors through AnalysisHelper.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SuperBrowserCommonShared;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserMobileApp.Config;
using SuperBrowserShared;
using SuperBrowserShared.Config;
using SuperBrowserShared.Core;
using SuperBrowserShared.Db;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using static SuperBrowserShared.Native.NativeIMP;
using SuperBrowserShared.Net;
using SuperBrowserShared.SocketService;

namespace SuperBrowserShared.Global
{
    public class AppHander : IAppHander
    {
        public bool IsAppExit => SuperBrowserApp.IsExit;
        public string LogPath => FilePathConfig.LogPath;
        public string TempLogPath => FilePathConfig.TempLogPath;
        public string LogPathRoot => FilePathConfig.LogPathRoot;
        public string UserName => UserModel.UserName;
        public string UserId => UserModel.UserId;
        public string BrowserRunModel => LocalClientConfig.BrowserRunModel;
        public long RuningMSTime => TimeModel.SysTickCount;

        public string GetClientLogPath(string userId)
        {
            return FilePathConfig.GetClientLogPath(userId);
        }

        private static LogModule sLogModule = null;
        public void NotifyPrintLog(LogInfo info)
        {
            if (sLogModule == null)
            {
                // The module is looked up on the first log call and cached in the static field. If
                // the lookup returns null, it is retried on the next call, and the
                // null-conditional calls below skip native output in the meantime.
                sLogModule = NativeModuleManager.GetModule<LogModule>();
            }
            Console.WriteLine(info.ToString());
            string msg = info.ToString();
            // The type string selects the native channel. Any other value, including null, is only
            // written to the console.
            switch (info.type)
            {
                case "Info":
                    {
                        sLogModule?.NotifyPrintInfo(msg);
                    }
                    break;
                case "Warn":
                    {
                        sLogModule?.NotifyPrintWarn(msg);
                    }
                    break;
                case "Exception":
                    {
                        sLogModule?.NotifyPrintException(msg);
                        // Exceptions are also recorded for analysis with their tag, action, user
                        // id, browser id and device id.
                        AnalysisHelper.RecordException(info.msg, new Dictionary<string, string> {
                            {"tag", info.tag},
                            {"action", info.action},
                            {"userId", info.userId},
                            {"browserId", info.browserId},
                            {"did", AnalysisHelper.GetDeviceId()},
                        });
                    }
                    break;
                case "Error":
                    {
                        sLogModule?.NotifyPrintError(msg);
                        // Errors pass the exception object and the isTask flag to analysis, but
                        // only the user id and device id as extra fields.
                        AnalysisHelper.RecordError(info.msg, info.exception, info.isTask, new Dictionary<string, string> {
                            {"userId", info.userId},
                            {"did", AnalysisHelper.GetDeviceId()},
                        });
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }
    }
}
