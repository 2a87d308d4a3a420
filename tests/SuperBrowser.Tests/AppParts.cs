using System;
using System.IO;
using System.Reflection;
using Android.Runtime;
using SuperBrowser.App;
using SuperBrowser.Helper;
using SuperBrowserCommonShared;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Native;
using SuperBrowserShared.Global;
using SuperBrowserShared.IPC;
using SuperBrowserShared.Model;
using SuperBrowserShared.Native;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>Test classes that use the app's static parts (storage, logs, the plugin channel) run one at a time.</summary>
    [CollectionDefinition ("App")]
    public class AppCollection : ICollectionFixture<AppParts> { }

    /// <summary>
    /// The app's parts joined as Android, AndroidApp.Init and SuperBrowserApp do it, on a data
    /// folder of their own that holds logs an earlier run left: a folder of an older version and a
    /// date folder five days old.
    /// </summary>
    public class AppParts : IDisposable
    {
        readonly string dataDir = Path.Combine (Path.GetTempPath (), "sb-tests-" + Guid.NewGuid ().ToString ("N"));

        public AppParts ()
        {
            Environment.SetEnvironmentVariable ("ANDROID_DATA_DIR", dataDir);
            // Android creates the app's Application first.
            Activator.CreateInstance (typeof (AndroidApp), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object [] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
            CommonNativeIMP.Init (null, new SysInfoHelper (), null, null);
            // The logic's tests run without the started app (AppDevice has it): the app's analytics
            // (StatisticsAnalysisModel) reports through the started app, so here nothing is recorded.
            NativeIMP.Init (null, DispatchProxy.Create<IStatisticsAnalysisModel, Unrecorded> (), null);
            TaskHelpers.Init ();
            TimeModel.Init ();
            AppHanderHolder.Init (new AppHander ());

            Log = AppHanderHolder.Hander;
            OldVersionDir = Directory.CreateDirectory (Path.Combine (Log.LogPathRoot, "0")).FullName;
            OldDateDir = Directory.CreateDirectory (Path.Combine (Log.LogPath, DateTime.Now.AddDays (-5).ToString ("yyyy-MM-dd"))).FullName;
        }

        /// <summary>Analytics that record nothing and answer defaults.</summary>
        public class Unrecorded : DispatchProxy
        {
            protected override object Invoke (MethodInfo method, object [] args)
                => method.ReturnType.IsValueType && method.ReturnType != typeof (void) ? Activator.CreateInstance (method.ReturnType) : null;
        }

        /// <summary>
        /// A platform service of the started app, for the logic's tests that run without it (the
        /// window helper that starts the browser core, the process channel to it): records each
        /// call and answers true, or a finished task (false for the methods in Refused).
        /// </summary>
        public class Recorded : DispatchProxy
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<(string Name, object [] Args)> Calls = new System.Collections.Concurrent.ConcurrentQueue<(string, object [])> ();

            public static T Create<T> (out Recorded recorded)
            {
                var proxy = DispatchProxy.Create<T, Recorded> ();
                recorded = (Recorded) (object) proxy;
                return proxy;
            }

            /// <summary>The methods that answer false.</summary>
            public readonly System.Collections.Generic.HashSet<string> Refused = new System.Collections.Generic.HashSet<string> ();

            public System.Collections.Generic.List<string> Names => System.Linq.Enumerable.ToList (System.Linq.Enumerable.Select (Calls, c => c.Name));

            protected override object Invoke (MethodInfo method, object [] args)
            {
                Calls.Enqueue ((method.Name, args));
                if (method.ReturnType == typeof (bool))
                    return !Refused.Contains (method.Name);
                if (method.ReturnType == typeof (System.Threading.Tasks.Task))
                    return System.Threading.Tasks.Task.CompletedTask;
                return method.ReturnType.IsValueType && method.ReturnType != typeof (void) ? Activator.CreateInstance (method.ReturnType) : null;
            }
        }

        public IAppHander Log { get; }
        public string OldVersionDir { get; }
        public string OldDateDir { get; }

        public void Dispose ()
        {
            PluginWSChannel.Stop ();
            try {
                Directory.Delete (dataDir, true);
            } catch (IOException) {
                // A log flush may still be writing; the folder is a temporary one.
            }
        }
    }
}
