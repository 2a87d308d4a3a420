/*
 * Drives the app lifecycle. Construction registers the callbacks and a process-wide handler for
 * unhandled exceptions, and OnCreate initialises the shared models and communication channels in a
 * set order. ExitApplication tears them down and ends the process. All state is static, so the
 * callbacks from the most recently constructed instance are the ones used. A second exit request
 * returns at once, whether it comes from OnExit, the exception handler or a direct call.
 */
using Com.Chteam.Agent;
using System;
using SuperBrowserCommonShared;
using SuperBrowserCommonShared.Browser;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.IPC;
using SuperBrowserShared.Config;
using SuperBrowserShared.Global;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Modules;
using SuperBrowserShared.Network;

namespace SuperBrowserShared
{

    public class SuperBrowserApp
    {
        public static   bool IsExit { get; private set; } = false;

        private static readonly string TAG = "App";
        static Action OnCreateCallback;
        static Action OnExitCallback;

        static string channelId = null;
        public static string ChannelId
        {
            get
            {
                // Falls back to "official" the first time the property is read while no channel
                // has been set.
                if (channelId == null)
                {
                    if (channelId == null)
                    {
                        channelId = "official";
                    }
                }
                return channelId;
            }
        }

        public SuperBrowserApp(Action onCreateCallback, Action onExitCallback)
        {
            OnCreateCallback = onCreateCallback;
            OnExitCallback = onExitCallback;
            AppDomain.CurrentDomain.UnhandledException += HandDomainUnhandledException;
            AppHanderHolder.Init(new AppHander());
        }

        public void OnCreate()
        {
            long startTime = Environment.TickCount;
            TaskHelpers.Init();
            TimeModel.Init();
           
            //初始化下载器
            DownloadModel.Init();
            //开启插件通信服务
            PluginWSChannel.Start();

            BaseServerAPI.Init();
            NetClientConfig.Init(true);
            ServerApiConfig.Init();
            NativeModuleManager.Init();
            UserModel.Init();
            BrowserManagerModel.Init();
            CoreIPCChanne.Start();
            startTime = Environment.TickCount - startTime;
            // Runs only after every initialisation step above has returned.
            OnCreateCallback?.Invoke();
        }


        private  void HandDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
#pragma warning disable CS0618 // 类型或成员已过时
            BuglyAgentHelper.PostCatchedException(Java.Lang.Throwable.FromException((Exception)e.ExceptionObject));
#pragma warning restore CS0618 // 类型或成员已过时
            LogHelper.Error("UnhandledException", "HandDomain", (Exception)e.ExceptionObject, false);
            // Pauses 2000 ms after reporting and logging, before the shutdown below ends the
            // process.
            System.Threading.Thread.Sleep(2*1000);
            ExitApplication(false);
        }

        public void OnExit()
        {
            ExitApplication(false);
        }

        public static void ExitApplication(bool isRestart = false)
        {
            // Makes the teardown run once; the flag is set before the callback is invoked, so a
            // re-entrant call from the callback returns here.
            if (IsExit)
            {
               
                return;
            }
            IsExit = true;
            OnExitCallback?.Invoke();
            // Any exception in the teardown steps is swallowed, so the process still reaches
            // Environment.Exit, which is always called with code 0.
            try
            {
               
                //关闭通信
                CoreIPCChanne.Stop();
                //关闭所有Browser
                BrowserManagerModel.CloseAllWebBrowser(5, null, null);
                //关闭插件通信
                PluginWSChannel.Stop();
                //关闭内核
                NativeModuleManager.Dispose();
                //关闭内核相关的浏览器进程
                BrowserProcessHost.KillAllBrowser();
              
            }
            catch (Exception)
            {
            }

            //必须使用退出方法退出，否则不能退出
            System.Environment.Exit(0);

        }
    }


}
