// Stand-in for the java.* classes of the host that the bindings and the app name: managed peers
// of objects in the in-process table, each wrapping the Java object its handle names; files,
// readers and processes are the host's.
using System;
using System.IO;
using Android.Runtime;

namespace Java.IO
{
    /// <summary>
    /// Imitates the java.* host classes the bindings name. File and Properties keep their data in
    /// the in-process object table, so a wrapper rebuilt from the same handle sees the same path or
    /// map. Readers, processes and sleeps go straight to .NET streams, System.Diagnostics.Process
    /// and System.Threading.
    /// </summary>
    public interface ISerializable : IJavaObject { }

    [Register ("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        public File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        // The path lives in the Java object, so Java code and a wrapper made from a handle see it.
        public File (string path)
            : base (Java.Interop.JavaRuntime.Add (new Java.Interop.JavaInstance { ClassName = "java/io/File", Value = path }).Handle, JniHandleOwnership.TransferLocalRef) { }
        /// <summary>
        /// Path.Combine returns a rooted child as it is, so a child such as "/x" drops the parent
        /// here, where Java's File appends it to the parent.
        /// </summary>
        public File (string parent, string child) : this (System.IO.Path.Combine (parent ?? "", child)) { }
        public string Path => Java.Interop.JavaRuntime.Get (Handle)?.Value as string;
        /// <summary>
        /// GetFullPath also removes "." and ".." segments, which Java's getAbsolutePath keeps.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath (Path);
        public string Name => System.IO.Path.GetFileName (Path);
        public bool Exists () => System.IO.File.Exists (Path) || Directory.Exists (Path);
        public bool Delete ()
        {
            if (System.IO.File.Exists (Path))
                System.IO.File.Delete (Path);
            else if (Directory.Exists (Path) && Directory.GetFileSystemEntries (Path).Length == 0)
                Directory.Delete (Path);
            else
                return false;
            return true;
        }
        public override string ToString () => Path;
    }

    /// <summary>A descriptor the host hands out (the stand-in's have no device behind them).</summary>
    [Register ("java/io/FileDescriptor", DoNotGenerateAcw = true)]
    public sealed class FileDescriptor : Java.Lang.Object
    {
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException (string message) : base (message) { }
    }

    [Register ("java/io/Reader", DoNotGenerateAcw = true)]
    public abstract class Reader : Java.Lang.Object
    {
        internal abstract TextReader Text { get; }
        public virtual void Close () => Text.Dispose ();
    }

    [Register ("java/io/InputStreamReader", DoNotGenerateAcw = true)]
    public class InputStreamReader : Reader
    {
        readonly StreamReader reader;
        public InputStreamReader (Stream @in) { reader = new StreamReader (@in); }
        internal override TextReader Text => reader;
    }

    [Register ("java/io/BufferedReader", DoNotGenerateAcw = true)]
    public class BufferedReader : Reader
    {
        readonly Reader @in;
        /// <summary>
        /// sz is ignored, where Java uses it as the buffer size; reading goes straight through the
        /// wrapped reader's TextReader.
        /// </summary>
        public BufferedReader (Reader @in, int sz) { this.@in = @in; }
        internal override TextReader Text => @in.Text;
        public string ReadLine () => Text.ReadLine ();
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

namespace Java.Lang
{
    public static class Thread
    {
        /// <summary>
        /// The cast wraps a value above int.MaxValue, and -1 sleeps forever in .NET, where Java's
        /// Thread.sleep takes the full long and throws IllegalArgumentException for a negative
        /// value.
        /// </summary>
        public static void Sleep (long millis) => System.Threading.Thread.Sleep ((int) millis);
    }

    /// <summary>The host's processes: Exec runs a program of the host (Java's IOException when there is none).</summary>
    [Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
    public sealed class Runtime : Java.Lang.Object
    {
        static readonly Runtime runtime = new Runtime ();

        Runtime () { }

        public static Runtime GetRuntime () => runtime;

        public Process Exec (string command)
        {
            // Splits only on spaces and tabs, where Java's exec also splits on newline, carriage
            // return and form feed; an empty or blank command fails on parts [0] with
            // IndexOutOfRangeException instead of Java's IllegalArgumentException.
            var parts = command.Split (new [] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            var info = new System.Diagnostics.ProcessStartInfo (parts [0]) { RedirectStandardOutput = true, UseShellExecute = false };
            for (int i = 1; i < parts.Length; i++)
                info.ArgumentList.Add (parts [i]);
            try {
                return new Process (System.Diagnostics.Process.Start (info));
            } catch (System.ComponentModel.Win32Exception e) {
                throw new Java.IO.IOException ("Cannot run program \"" + parts [0] + "\": " + e.Message);
            }
        }
    }

    [Register ("java/lang/Process", DoNotGenerateAcw = true)]
    public class Process : Java.Lang.Object
    {
        readonly System.Diagnostics.Process process;
        internal Process (System.Diagnostics.Process process) { this.process = process; }
        /// <summary>
        /// Only standard output is redirected and exposed, where Java's Process also offers its
        /// error stream and an output stream to the child.
        /// </summary>
        public Stream InputStream => process.StandardOutput.BaseStream;
    }
}

namespace Java.Lang.Ref
{
    [Register ("java/lang/ref/SoftReference", DoNotGenerateAcw = true)]
    public class SoftReference : Java.Lang.Object
    {
        /// <summary>
        /// Holds a strong reference, so Get never returns null, whereas Java may clear a soft
        /// reference under memory pressure.
        /// </summary>
        readonly Java.Lang.Object referent;
        public SoftReference (Java.Lang.Object referent) { this.referent = referent; }
        public Java.Lang.Object Get () => referent;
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
            // Dictionary accepts a null value and throws ArgumentNullException on a null key,
            // where Java's Properties, a Hashtable, throws NullPointerException for either.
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
