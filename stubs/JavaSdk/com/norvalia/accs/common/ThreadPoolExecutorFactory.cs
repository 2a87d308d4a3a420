// Stand-in for the Java class com.norvalia.accs.common.ThreadPoolExecutorFactory: runs the accs
// library's tasks on .NET's thread pool, at once or after a delay.
using System;
using System.Threading;
using System.Threading.Tasks;
using Java.Interop;
using JavaSdk;

namespace com.norvalia.accs.common
{
    [JavaClass ("com/norvalia/accs/common/ThreadPoolExecutorFactory")]
    sealed class ThreadPoolExecutorFactory : JavaInstance
    {
        static readonly JavaInstance scheduled = Jvm.Object ("java/util/concurrent/ScheduledThreadPoolExecutor", null);
        static readonly JavaInstance sendScheduled = Jvm.Object ("java/util/concurrent/ScheduledThreadPoolExecutor", null);

        [JavaMethod ("getScheduledExecutor", "()Ljava/util/concurrent/ScheduledThreadPoolExecutor;")]
        public static JavaInstance GetScheduledExecutor () => scheduled;

        [JavaMethod ("getSendScheduledExecutor", "()Ljava/util/concurrent/ScheduledThreadPoolExecutor;")]
        public static JavaInstance GetSendScheduledExecutor () => sendScheduled;

        [JavaMethod ("execute", "(Ljava/lang/Runnable;)V")]
        public static void Execute (JavaInstance runnable)
        {
            Jvm.NotNull (runnable, "Runnable");
            ThreadPool.QueueUserWorkItem (_ => runnable.Call ("run", "()V"));
        }

        /// <summary>Runs the task after the delay, counted in the unit (a java.util.concurrent.TimeUnit
        /// constant, by name); the future's payload is the .NET task.</summary>
        [JavaMethod ("schedule", "(Ljava/lang/Runnable;JLjava/util/concurrent/TimeUnit;)Ljava/util/concurrent/ScheduledFuture;")]
        public static JavaInstance Schedule (JavaInstance runnable, long delay, JavaInstance unit)
        {
            Jvm.NotNull (runnable, "Runnable");
            var ticks = (unit?.Value as string ?? Jvm.NotNull (unit, "TimeUnit").ToString ()) switch {
                "NANOSECONDS" => delay / 100,
                "MICROSECONDS" => delay * 10,
                "MILLISECONDS" => delay * TimeSpan.TicksPerMillisecond,
                "SECONDS" => delay * TimeSpan.TicksPerSecond,
                "MINUTES" => delay * TimeSpan.TicksPerMinute,
                "HOURS" => delay * TimeSpan.TicksPerHour,
                "DAYS" => delay * TimeSpan.TicksPerDay,
                var other => throw new Java.Lang.IllegalArgumentException ("Unknown TimeUnit " + other),
            };
            var task = Task.Delay (TimeSpan.FromTicks (Math.Max (ticks, 0))).ContinueWith (_ => runnable.Call ("run", "()V"));
            return Jvm.Object ("java/util/concurrent/ScheduledFuture", task);
        }
    }
}
