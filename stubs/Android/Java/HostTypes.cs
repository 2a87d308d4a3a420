// Stand-in for the java.* classes of the host that the bindings name as types: managed peers
// of objects in the in-process table, each wrapping the Java object its handle names.
using System;
using Android.Runtime;

namespace Java.IO
{
    public interface ISerializable : IJavaObject { }

    [Register ("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public File (string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath (Path);
    }
}

namespace Java.Net
{
    [Register ("java/net/URL", DoNotGenerateAcw = true)]
    public sealed class URL : Java.Lang.Object
    {
        public URL (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Java.Lang.Reflect
{
    [Register ("java/lang/reflect/Type", "", "")]
    public interface IType : IJavaObject { }
}

namespace Java.Util
{
    [Register ("java/util/Properties", DoNotGenerateAcw = true)]
    public class Properties : Java.Lang.Object
    {
        public Properties (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Java.Util.Concurrent
{
    [Register ("java/util/concurrent/CopyOnWriteArrayList", DoNotGenerateAcw = true)]
    public class CopyOnWriteArrayList : Java.Lang.Object
    {
        public CopyOnWriteArrayList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/util/concurrent/ScheduledThreadPoolExecutor", DoNotGenerateAcw = true)]
    public class ScheduledThreadPoolExecutor : Java.Lang.Object
    {
        public ScheduledThreadPoolExecutor (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/util/concurrent/ScheduledFuture", "", "Java.Util.Concurrent.IScheduledFutureInvoker")]
    public interface IScheduledFuture : IJavaObject { }

    [Register ("java/util/concurrent/ScheduledFuture", DoNotGenerateAcw = true)]
    internal sealed class IScheduledFutureInvoker : Java.Lang.Object, IScheduledFuture
    {
        public IScheduledFutureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
    public sealed class TimeUnit : Java.Lang.Enum
    {
        public TimeUnit (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Java.Util.Concurrent.Atomic
{
    [Register ("java/util/concurrent/atomic/AtomicBoolean", DoNotGenerateAcw = true)]
    public class AtomicBoolean : Java.Lang.Object
    {
        public AtomicBoolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Org.Json
{
    [global::Android.Runtime.Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : global::Java.Lang.Object
    {
        public JSONObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
