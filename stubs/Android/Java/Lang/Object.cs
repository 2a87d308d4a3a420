// Stand-in for Java.Lang.Object and Java.Lang.Throwable of Mono.Android: managed peers of the
// objects in the in-process table (Java.Interop.JavaRuntime).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// Ties managed objects to entries of the in-process table. A peer built from a handle attaches
    /// itself to that entry if it has none. One made in C# gets a new entry, named after its
    /// nearest registered type, when Handle is first read. GetObject turns a handle back into a
    /// managed object by reusing the attached peer or by building the interface's invoker. Object
    /// and Throwable share this handle logic.
    /// </summary>
    static class Peers
    {
        internal static IntPtr Attach (object peer, IntPtr handle)
        {
            var inst = JavaRuntime.Get (handle);
            if (inst != null && inst.Peer == null)
                inst.Peer = peer;
            return handle;
        }

        /// <summary>A managed object made in C# gets its Java object on first use.</summary>
        internal static IntPtr Create (object peer)
        {
            string name = "java/lang/Object";
            for (var t = peer.GetType (); t != null; t = t.BaseType) {
                var r = t.GetCustomAttribute<RegisterAttribute> (false);
                if (r != null) {
                    name = r.Name;
                    break;
                }
            }
            return JavaRuntime.Add (new JavaInstance { ClassName = name, Peer = peer }).Handle;
        }

        internal static object Wrap (IntPtr handle, Type type)
        {
            var inst = JavaRuntime.Get (handle);
            if (inst == null)
                return null;
            if (type.IsInstanceOfType (inst.Peer))
                return inst.Peer;
            if (type == typeof (string))
                return inst.Value as string;
            var concrete = type;
            if (type.IsInterface || type.IsAbstract) {
                var connector = type.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
                concrete = (!string.IsNullOrEmpty (connector) ? type.Assembly.GetType (connector.Split (',') [0].Trim ().Replace ('/', '+')) : null)
                    ?? type.Assembly.GetType (type.FullName + "Invoker")
                    ?? throw new InvalidCastException ("No invoker for " + type);
            }
            return Activator.CreateInstance (concrete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }
    }

    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
        IntPtr handle;
        bool createOnUse;

        public Object () { createOnUse = true; }

        public Object (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

        public IntPtr Handle {
            get {
                if (handle == IntPtr.Zero && createOnUse)
                    handle = Peers.Create (this);
                return handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference (Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            createOnUse = false;
            handle = Peers.Attach (this, value);
        }

        /// <summary>
        /// The transfer value is ignored, so a handle passed with TransferLocalRef is not released
        /// here as it is in Mono.Android.
        /// </summary>
        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T) Peers.Wrap (handle, typeof (T));

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T> (handle, transfer);

        public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type) => Peers.Wrap (handle, type);

        public T JavaCast<T> () where T : class, IJavaObject => this as T ?? GetObject<T> (Handle, JniHandleOwnership.DoNotTransfer);

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        /// <summary>
        /// Does nothing here, so Handle stays set and the table entry stays, unlike Mono.Android,
        /// where disposing releases the reference and Handle becomes IntPtr.Zero.
        /// </summary>
        protected virtual void Dispose (bool disposing) { }

        public static implicit operator Object (string value) => value == null ? null : new String (value);
        public static implicit operator Object (int value) => new Integer (value);
        public static implicit operator Object (bool value) => new Boolean (value);
        public static implicit operator Object (long value) => new Long (value);
        public static explicit operator string (Object value) => value?.ToString ();
    }

    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
        IntPtr handle;
        bool createOnUse = true;

        public Throwable () { }
        public Throwable (string message) : base (message) { }
        public Throwable (string message, Throwable cause) : base (message, cause) { }
        public Throwable (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

        public IntPtr Handle {
            get {
                if (handle == IntPtr.Zero && createOnUse)
                    handle = Peers.Create (this);
                return handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference (Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            createOnUse = false;
            handle = Peers.Attach (this, value);
        }

        /// <summary>
        /// Any other exception becomes a plain Throwable carrying only its text, where Mono.Android
        /// wraps it in a proxy throwable that keeps the managed exception.
        /// </summary>
        public static Throwable FromException (System.Exception e) => e as Throwable ?? new Throwable (e.ToString ());

        public void PrintStackTrace () => Console.Error.WriteLine (this);

        public void Dispose ()
        {
            Dispose (true);
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing) { }
    }

    public class Exception : Throwable
    {
        public Exception () { }
        public Exception (string message) : base (message) { }
        public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException () { }
        public RuntimeException (string message) : base (message) { }
        public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    public class NullPointerException : RuntimeException
    {
        public NullPointerException (string message) : base (message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException (string message) : base (message) { }
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException (string message) : base (message) { }
    }

    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException (string message) : base (message) { }
    }

    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException (string message) : base (message) { }
    }

    public class Error : Throwable
    {
        public Error (string message) : base (message) { }
    }

    /// <summary>Thrown for a call that no Java class of the runtime implements.</summary>
    public class NoSuchMethodError : Error
    {
        public NoSuchMethodError (string message) : base (message) { }
    }

    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public string Name => (JavaRuntime.Get (Handle)?.Value as string)?.Replace ('/', '.');
    }

    /// <summary>A boxed Java value: its Java object carries the managed value.</summary>
    public abstract class Boxed<T> : Object
    {
        protected Boxed (string className, T value)
            : base (JavaRuntime.Add (new JavaInstance { ClassName = className, Value = value }).Handle, JniHandleOwnership.TransferLocalRef)
        {
            Value = value;
        }
        public T Value { get; }
        public override string ToString () => Value?.ToString ();
        public override bool Equals (object obj) => obj is Boxed<T> b && Equals (b.Value, Value);
        public override int GetHashCode () => Value?.GetHashCode () ?? 0;
    }

    [Register ("java/lang/CharSequence", "", "")]
    public interface ICharSequence : IJavaObject
    {
    }

    [Register ("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        public String (string value) : base (JavaRuntime.NewString (value), JniHandleOwnership.TransferLocalRef) { }
        public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public override string ToString () => JavaRuntime.Get (Handle)?.Value as string;
    }

    public sealed class Integer : Boxed<int>
    {
        public Integer (int value) : base ("java/lang/Integer", value) { }
    }

    public sealed class Long : Boxed<long>
    {
        public Long (long value) : base ("java/lang/Long", value) { }
    }

    public sealed class Boolean : Boxed<bool>
    {
        public Boolean (bool value) : base ("java/lang/Boolean", value) { }
    }

    public sealed class StringBuilder : Object
    {
        public StringBuilder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    public interface ICloneable : IJavaObject { }

    [Register ("java/lang/Runnable", "", "")]
    public interface IRunnable : IJavaObject
    {
        [Register ("run", "()V", "")]
        void Run ();
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
    }
}
