// Stand-in for android.os's main thread and small types: Looper (one main thread with a queue
// of timed messages), Handler, CountDownTimer, Bundle, Process, StrictMode and
// ParcelFileDescriptor.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// The app's main thread: one thread that runs the posted actions in the order of their due
    /// time. An action that throws goes to AndroidEnvironment.UnhandledExceptionRaiser; when no
    /// handler marks it handled it is printed as the crash Android would report, and the thread
    /// goes on.
    /// </summary>
    [Register ("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        static readonly object create = new object ();
        static Looper main;

        readonly object sync = new object ();
        readonly List<(long due, long seq, Action action, object token)> queue = new List<(long, long, Action, object)> ();
        readonly Thread thread;
        long seq;
        bool running;

        Looper ()
        {
            thread = new Thread (Loop) { IsBackground = true, Name = "main" };
            thread.Start ();
        }

        public static Looper MainLooper {
            get {
                lock (create)
                    return main ??= new Looper ();
            }
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        static long Now => Environment.TickCount64;

        internal void Enqueue (Action action, long delayMillis, object token)
        {
            lock (sync) {
                queue.Add ((Now + Math.Max (0, delayMillis), ++seq, action, token));
                queue.Sort ((a, b) => a.due != b.due ? a.due.CompareTo (b.due) : a.seq.CompareTo (b.seq));
                Monitor.PulseAll (sync);
            }
        }

        internal void Remove (object token)
        {
            lock (sync)
                queue.RemoveAll (m => ReferenceEquals (m.token, token));
        }

        /// <summary>Waits until the thread has run every action that is due now (Instrumentation.waitForIdleSync).</summary>
        internal void WaitIdle ()
        {
            if (IsCurrentThread)
                return;
            lock (sync) {
                while (running || (queue.Count > 0 && queue [0].due <= Now))
                    Monitor.Wait (sync, 10);
            }
        }

        void Loop ()
        {
            while (true) {
                Action action;
                lock (sync) {
                    running = false;
                    Monitor.PulseAll (sync);
                    while (queue.Count == 0 || queue [0].due > Now)
                        Monitor.Wait (sync, queue.Count == 0 ? Timeout.Infinite : (int) Math.Max (1, queue [0].due - Now));
                    action = queue [0].action;
                    queue.RemoveAt (0);
                    running = true;
                }
                try {
                    action ();
                } catch (Exception e) {
                    if (!AndroidEnvironment.Raise (e))
                        Console.Error.WriteLine ("FATAL EXCEPTION: main\n" + e);
                }
            }
        }
    }

    [Register ("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler (Looper looper) { this.looper = looper ?? throw new ArgumentNullException (nameof (looper)); }

        public Looper Looper => looper;

        public bool Post (Action action) => PostDelayed (action, 0);

        public bool PostDelayed (Action action, long delayMillis)
        {
            looper.Enqueue (action, delayMillis, this);
            return true;
        }
    }

    /// <summary>Counts down on the main thread: OnTick at each interval, OnFinish at the end, as Android's does.</summary>
    [Register ("android/os/CountDownTimer", DoNotGenerateAcw = true)]
    public abstract class CountDownTimer : Java.Lang.Object
    {
        readonly long millisInFuture;
        readonly long countDownInterval;
        long stopTime;
        bool cancelled;

        protected CountDownTimer (long millisInFuture, long countDownInterval)
        {
            this.millisInFuture = millisInFuture;
            this.countDownInterval = countDownInterval;
        }

        public abstract void OnFinish ();

        public abstract void OnTick (long millisUntilFinished);

        public CountDownTimer Start ()
        {
            lock (this) {
                cancelled = false;
                stopTime = Environment.TickCount64 + millisInFuture;
            }
            Looper.MainLooper.Enqueue (Tick, 0, this);
            return this;
        }

        public void Cancel ()
        {
            lock (this)
                cancelled = true;
            Looper.MainLooper.Remove (this);
        }

        void Tick ()
        {
            lock (this) {
                if (cancelled)
                    return;
            }
            var left = stopTime - Environment.TickCount64;
            if (left <= 0) {
                OnFinish ();
                return;
            }
            OnTick (left);
            Looper.MainLooper.Enqueue (Tick, Math.Min (countDownInterval, left), this);
        }
    }

    [Register ("android/os/BaseBundle", DoNotGenerateAcw = true)]
    public class BaseBundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> map = new Dictionary<string, object> ();

        public Java.Lang.Object Get (string key) => map.TryGetValue (key, out var value) ? ToJava (value) : null;

        public void PutString (string key, string value) => map [key] = value;

        public string GetString (string key) => map.TryGetValue (key, out var value) ? value?.ToString () : null;

        public bool ContainsKey (string key) => map.ContainsKey (key);

        static Java.Lang.Object ToJava (object value)
        {
            switch (value) {
            case null: return null;
            case Java.Lang.Object o: return o;
            case string s: return s;
            case int i: return i;
            case bool b: return b;
            case long l: return l;
            default: return value.ToString ();
            }
        }
    }

    [Register ("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : BaseBundle
    {
    }

    [Register ("android/os/PersistableBundle", DoNotGenerateAcw = true)]
    public sealed class PersistableBundle : BaseBundle
    {
    }

    /// <summary>The app runs in this one process: Android's pid is the host process id.</summary>
    public static class Process
    {
        public static int MyPid () => Environment.ProcessId;

        /// <summary>Android kills the app's other processes; the stand-in has only this one, which it leaves alone.</summary>
        public static void KillProcess (int pid) { }
    }

    public static class StrictMode
    {
        public static void SetThreadPolicy (ThreadPolicy policy) { }

        public sealed class ThreadPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder PermitAll () => this;
                public ThreadPolicy Build () => new ThreadPolicy ();
            }
        }
    }

    /// <summary>A file descriptor a system service hands out; the stand-in's have no device behind them.</summary>
    [Register ("android/os/ParcelFileDescriptor", DoNotGenerateAcw = true)]
    public class ParcelFileDescriptor : Java.Lang.Object
    {
        public ParcelFileDescriptor (Java.IO.FileDescriptor fd) { FileDescriptor = fd; }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public bool IsClosed { get; private set; }

        public void Close () => IsClosed = true;
    }
}
