// Stand-in for Android.Runtime (Mono.Android): JNIEnv and the binding glue, working on the
// in-process table of Java.Interop.JavaRuntime.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Reimplements the binding glue on the in-process table. Handles are table keys, and a method
    /// id is a table entry holding a name and a signature. The Call*Method family unpacks JValue
    /// arguments by that signature and hands them to JavaRuntime.CallFromJava. The collection
    /// wrappers convert between managed collections and table handles through JavaRuntime's
    /// conversions.
    /// </summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) { Name = name; }
        public RegisterAttribute (string name, string signature, string connector) : this (name)
        {
            Signature = signature;
            Connector = connector;
        }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>The line Xamarin's generator writes in Resource.Designer.cs: it names the app's R class.</summary>
    [AttributeUsage (AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PreserveAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, where Mono.Android wraps it so an exception from the
        /// callback is caught and passed to AndroidEnvironment instead of leaving for Java.
        /// </summary>
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }

    /// <summary>One argument of the JNIEnv.Call*Method family.</summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset (0)] bool z;
        [FieldOffset (0)] int i;
        [FieldOffset (0)] long j;
        [FieldOffset (0)] float f;
        [FieldOffset (0)] double d;
        [FieldOffset (0)] IntPtr l;

        public JValue (bool value) : this () { z = value; }
        public JValue (int value) : this () { i = value; }
        public JValue (long value) : this () { j = value; }
        public JValue (float value) : this () { f = value; }
        public JValue (double value) : this () { d = value; }
        public JValue (IntPtr value) : this () { l = value; }
        public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }

        internal object ToNatural (string code)
        {
            switch (code [0]) {
            case 'Z': return z;
            case 'B': return (sbyte) i;
            case 'C': return (char) i;
            case 'S': return (short) i;
            case 'I': return i;
            case 'J': return j;
            case 'F': return f;
            case 'D': return d;
            default: return JavaRuntime.FromHandle (l);
            }
        }
    }

    public static class JNIEnv
    {
        public static IntPtr NewString (string text) => JavaRuntime.NewString (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var inst = JavaRuntime.Get (value);
            var s = inst == null ? null : inst.Value as string ?? inst.ToString ();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef (value);
            return s;
        }

        /// <summary>Strings are values: a released string reference leaves the table.</summary>
        public static void DeleteLocalRef (IntPtr handle)
        {
            var inst = JavaRuntime.Get (handle);
            // Only string entries are removed; a local reference to any other object leaves its
            // entry in the table, unlike JNI, where every local reference is released.
            if (inst != null && inst.ClassName == JavaRuntime.StringClass)
                JavaRuntime.Remove (handle);
        }

        /// <summary>
        /// A no-op here, and NewGlobalRef returns the same handle, where JNI makes a separate
        /// global reference that must be deleted on its own.
        /// </summary>
        public static void DeleteGlobalRef (IntPtr handle) { }
        public static IntPtr NewGlobalRef (IntPtr handle) => handle;
        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : JavaRuntime.NewArrayInstance (array).Handle;

        public static void CopyArray<T> (IntPtr src, T [] dest)
        {
            var source = JavaRuntime.Get (src)?.Value as Array ?? throw new ArgumentException ("Not a Java array", nameof (src));
            var converted = JavaRuntime.ArrayFrom (source, typeof (T));
            Array.Copy (converted, dest, Math.Min (converted.Length, dest.Length));
        }

        public static void CopyArray<T> (T [] src, IntPtr dest)
        {
            var target = JavaRuntime.Get (dest)?.Value as Array ?? throw new ArgumentException ("Not a Java array", nameof (dest));
            var natural = JavaRuntime.NewArrayInstance (src).Value as Array;
            Array.Copy (natural, target, Math.Min (natural.Length, target.Length));
        }

        /// <summary>
        /// transfer is ignored, so the array's handle is never released, unlike Mono.Android's
        /// GetArray with a transferring ownership.
        /// </summary>
        public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
            => JavaRuntime.ArrayFrom (JavaRuntime.Get (handle)?.Value as Array, elementType);

        public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] args)
            => JavaRuntime.NewObject (jniClassName).Handle;

        public static unsafe void FinishCreateInstance (IntPtr handle, string signature, params JValue [] args)
        {
            var inst = JavaRuntime.GetRequired (handle);
            fixed (JValue* p = args)
                JavaRuntime.RunConstructor (inst, inst.ClassName, signature, JavaRuntime.Args (p));
        }

        public static IntPtr FindClass (string name) => JavaRuntime.ClassObject (name).Handle;

        public static IntPtr GetObjectClass (IntPtr handle) => FindClass (JavaRuntime.GetRequired (handle).ClassName);

        public static string GetClassNameFromInstance (IntPtr handle) => JavaRuntime.Get (handle)?.ClassName.Replace ('/', '.');

        /// <summary>instanceof: the class itself, what its Java class declares, or a managed peer of the bound type.</summary>
        public static bool IsInstanceOf (IntPtr handle, IntPtr klass)
        {
            var inst = JavaRuntime.Get (handle);
            var name = JavaRuntime.Get (klass)?.Value as string;
            if (inst == null || name == null)
                return false;
            if (inst.ClassName == name || name == "java/lang/Object")
                return true;
            var type = JavaRuntime.FindClass (inst.ClassName);
            for (var t = type; t != null; t = t.BaseType) {
                var attr = (JavaClassAttribute) Attribute.GetCustomAttribute (t, typeof (JavaClassAttribute), false);
                if (attr != null && (attr.Name == name || attr.Implements?.Contains (name) == true))
                    return true;
            }
            var peer = inst.Peer?.GetType ();
            if (peer != null && peer.GetInterfaces ().Concat (Ancestors (peer)).Any (t =>
                    ((RegisterAttribute) Attribute.GetCustomAttribute (t, typeof (RegisterAttribute), false))?.Name == name))
                return true;
            // A class nothing describes can't be told apart: Java would know, the table does not.
            return type == null && peer == null;
        }

        static IEnumerable<Type> Ancestors (Type t)
        {
            for (; t != null; t = t.BaseType)
                yield return t;
        }

        /// <summary>
        /// klass is ignored and every call adds a new table entry, so a name the class lacks still
        /// gets an id, where Mono.Android throws NoSuchMethodError at lookup.
        /// </summary>
        public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
            => JavaRuntime.Add (new JavaInstance { ClassName = "jmethodID", Value = (name, signature) }).Handle;

        static unsafe object Call (IntPtr handle, IntPtr methodId, JValue* args)
        {
            var (name, sig) = ((string, string)) JavaRuntime.GetRequired (methodId).Value;
            var values = JavaRuntime.Args (args) (sig);
            return JavaRuntime.CallFromJava (JavaRuntime.GetRequired (handle), name, sig, values);
        }

        public static unsafe void CallVoidMethod (IntPtr handle, IntPtr methodId, JValue* args) => Call (handle, methodId, args);
        public static unsafe bool CallBooleanMethod (IntPtr handle, IntPtr methodId, JValue* args) => (bool) Call (handle, methodId, args);
        public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId, JValue* args) => JavaRuntime.ToHandle (Call (handle, methodId, args));

        public static unsafe void CallVoidMethod (IntPtr handle, IntPtr methodId) => Call (handle, methodId, null);
        public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId) => JavaRuntime.ToHandle (Call (handle, methodId, null));
    }

    /// <summary>Java arrays as managed lists.</summary>
    public class JavaArray<T> : List<T>
    {
        public JavaArray () { }
        public JavaArray (IEnumerable<T> items) : base (items) { }
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : new JavaArray<T> ((T []) JNIEnv.GetArray (handle, transfer, typeof (T)));
        public static IntPtr ToLocalJniHandle (IList<T> value) => value == null ? IntPtr.Zero : JNIEnv.NewArray (value.ToArray ());
    }

    /// <summary>java.util.List as a managed list.</summary>
    public class JavaList<T> : List<T>
    {
        public JavaList () { }
        public JavaList (IEnumerable<T> items) : base (items) { }
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => (IList<T>) JavaRuntime.FromNatural (JavaRuntime.Get (handle), typeof (IList<T>));
        public static IntPtr ToLocalJniHandle (IList<T> value) => value == null ? IntPtr.Zero : JavaRuntime.ToHandle (value.ToList ());
    }

    /// <summary>java.util.Set as a managed set.</summary>
    public class JavaSet<T> : HashSet<T>
    {
        public JavaSet () { }
        public JavaSet (IEnumerable<T> items) : base (items) { }
        public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => (ICollection<T>) JavaRuntime.FromNatural (JavaRuntime.Get (handle), typeof (ISet<T>));
        public static IntPtr ToLocalJniHandle (ICollection<T> value) => value == null ? IntPtr.Zero : JavaRuntime.ToHandle (new HashSet<T> (value));
    }

    /// <summary>java.util.Map as a managed dictionary.</summary>
    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public JavaDictionary () { }
        public JavaDictionary (IDictionary<K, V> items) : base (items) { }
        public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => (IDictionary<K, V>) JavaRuntime.FromNatural (JavaRuntime.Get (handle), typeof (IDictionary<K, V>));
        public static IntPtr ToLocalJniHandle (IDictionary<K, V> value) => value == null ? IntPtr.Zero : JavaRuntime.ToHandle (new Dictionary<K, V> (value));
    }
}

namespace Android.Runtime
{
    /// <summary>Resource ids are fixed at build time here: there is nothing to update.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues () { }
    }
}
