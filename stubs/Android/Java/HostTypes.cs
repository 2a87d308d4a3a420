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
        // The path lives in the Java object, so Java code and a wrapper made from a handle see it.
        public File (string path)
            : base (Java.Interop.JavaRuntime.Add (new Java.Interop.JavaInstance { ClassName = "java/io/File", Value = path }).Handle, JniHandleOwnership.TransferLocalRef) { }
        public string Path => Java.Interop.JavaRuntime.Get (Handle)?.Value as string;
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

        // The keys and values live in the Java object, where Java code reads them as a map.
        public Properties ()
            : base (Java.Interop.JavaRuntime.Add (new Java.Interop.JavaInstance { ClassName = "java/util/Properties", Value = new System.Collections.Generic.Dictionary<object, object> () }).Handle, JniHandleOwnership.TransferLocalRef) { }

        System.Collections.Generic.Dictionary<object, object> Map => (System.Collections.Generic.Dictionary<object, object>) Java.Interop.JavaRuntime.Get (Handle).Value;

        public Java.Lang.Object SetProperty (string key, string value)
        {
            lock (Map) {
                Map.TryGetValue (key, out var old);
                Map [key] = value;
                return (string) old;
            }
        }

        public string GetProperty (string key)
        {
            lock (Map)
                return Map.TryGetValue (key, out var v) ? v as string : null;
        }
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
