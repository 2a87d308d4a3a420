// Stand-in for the Java runtime behind Android's JNI: one in-process table of Java objects.
// Strings, arrays, collections and instances live in the table under integer handles; fields
// are read and written for real; a method call goes to the Java class registered under its JNI
// name (a [JavaClass] type, e.g. from stubs/JavaSdk), and a call nothing implements throws
// Java.Lang.NoSuchMethodError naming the class, method and signature.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>Marks a type that implements a Java class of the in-process runtime.</summary>
    [AttributeUsage (AttributeTargets.Class, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute (string name) { Name = name; }
        public string Name { get; }
        /// <summary>JNI name of the Java superclass or interfaces, for instanceof checks.</summary>
        public string[] Implements { get; set; }
    }

    /// <summary>Marks a method (or "&lt;init&gt;" constructor body) of a [JavaClass] type.</summary>
    [AttributeUsage (AttributeTargets.Method, AllowMultiple = true)]
    public sealed class JavaMethodAttribute : Attribute
    {
        public JavaMethodAttribute (string name, string signature) { Name = name; Signature = signature; }
        public string Name { get; }
        public string Signature { get; }
    }

    /// <summary>Marks a C# field or property that holds a Java field of a [JavaClass] type.</summary>
    [AttributeUsage (AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class JavaFieldAttribute : Attribute
    {
        public JavaFieldAttribute (string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>One Java object of the table. [JavaClass] types derive from it.</summary>
    public class JavaInstance
    {
        readonly Dictionary<string, object> fields = new Dictionary<string, object> ();

        public string ClassName { get; internal set; }
        public IntPtr Handle { get; internal set; }
        /// <summary>Payload of built-in objects: the string, the array, the collection.</summary>
        public object Value { get; set; }
        /// <summary>The managed peer (a Java.Lang.Object or Throwable), if one was made.</summary>
        public object Peer { get; internal set; }

        public void SetField (string name, object value)
        {
            lock (fields)
                fields [name] = value;
        }

        internal bool TryGetField (string name, out object value)
        {
            lock (fields)
                return fields.TryGetValue (name, out value);
        }

        /// <summary>Every Java field of this object that holds a value: the [JavaField] members of
        /// its class and the fields written so far.</summary>
        public ICollection<string> FieldNames ()
        {
            var names = new SortedSet<string> (JavaRuntime.FieldMembers (GetType (), false).Select (m => m.GetCustomAttribute<JavaFieldAttribute> ().Name));
            lock (fields)
                names.UnionWith (fields.Keys);
            return names;
        }

        /// <summary>A Java field by name, as the binding's field accessors see it.</summary>
        public object ReadField (string name) => JavaRuntime.GetInstanceField (this, name);

        public void WriteField (string name, object value) => JavaRuntime.SetInstanceField (this, name, value);

        /// <summary>Java code calling a method of this object: a managed peer's override or
        /// implementation first, else the registered Java class.</summary>
        public object Call (string name, string signature, params object [] args)
            => JavaRuntime.CallFromJava (this, name, signature, args);

        public override string ToString () => Value as string ?? base.ToString ();
    }

    public static class JavaRuntime
    {
        static readonly object sync = new object ();
        /// <summary>
        /// Entries stay here until Remove is called; nothing is garbage-collected, unlike a JVM,
        /// which collects objects that no reference holds.
        /// </summary>
        static readonly Dictionary<IntPtr, JavaInstance> table = new Dictionary<IntPtr, JavaInstance> ();
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();
        static readonly Dictionary<string, JavaInstance> classObjects = new Dictionary<string, JavaInstance> ();
        static readonly Dictionary<string, Dictionary<string, object>> staticFields = new Dictionary<string, Dictionary<string, object>> ();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
        static long next = 0x1000;
        static bool classPathLoaded;

        public const string StringClass = "java/lang/String";

        // ---- the table ----

        public static JavaInstance Add (JavaInstance instance)
        {
            instance.ClassName ??= instance.GetType ().GetCustomAttribute<JavaClassAttribute> ()?.Name;
            lock (sync) {
                instance.Handle = new IntPtr (next += 4);
                table [instance.Handle] = instance;
            }
            return instance;
        }

        public static JavaInstance Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (sync)
                return table.TryGetValue (handle, out var i) ? i : null;
        }

        internal static JavaInstance GetRequired (IntPtr handle)
            => Get (handle) ?? throw new Java.Lang.NullPointerException ("No Java object has handle 0x" + handle.ToString ("x"));

        internal static void Remove (IntPtr handle)
        {
            lock (sync)
                table.Remove (handle);
        }

        public static IntPtr NewString (string value)
            => value == null ? IntPtr.Zero : Add (new JavaInstance { ClassName = StringClass, Value = value }).Handle;

        internal static JavaInstance ClassObject (string name)
        {
            lock (sync) {
                if (!classObjects.TryGetValue (name, out var c))
                    classObjects [name] = c = Add (new JavaInstance { ClassName = "java/lang/Class", Value = name });
                return c;
            }
        }

        // ---- classes ----

        /// <summary>Registers a [JavaClass] type under its JNI name.</summary>
        public static void RegisterClass (Type type)
        {
            var attr = type.GetCustomAttribute<JavaClassAttribute> ();
            if (attr == null)
                throw new ArgumentException (type + " has no [JavaClass]");
            lock (sync)
                classes [attr.Name] = type;
        }

        /// <summary>The class path: every loaded assembly and the JavaSdk assembly beside this one.</summary>
        static void LoadClassPath ()
        {
            if (!classPathLoaded) {
                classPathLoaded = true;
                try { Assembly.Load (new AssemblyName ("JavaSdk")); } catch (System.IO.IOException) { }
            }
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
                lock (sync)
                    if (!scanned.Add (asm))
                        continue;
                if (asm.IsDynamic)
                    continue;
                Type [] types;
                try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
                foreach (var t in types)
                    if (t.IsDefined (typeof (JavaClassAttribute), false))
                        RegisterClass (t);
            }
        }

        public static Type FindClass (string name)
        {
            if (name == null)
                return null;
            lock (sync)
                if (classes.TryGetValue (name, out var t))
                    return t;
            LoadClassPath ();
            lock (sync)
                return classes.TryGetValue (name, out var t) ? t : null;
        }

        /// <summary>A new instance of a Java class: its registered type, or a plain object whose
        /// fields start at Java's defaults.</summary>
        public static JavaInstance NewObject (string className)
        {
            var type = FindClass (className);
            // An unregistered class name still yields an object, a plain JavaInstance, where a JVM
            // would fail to find the class with NoClassDefFoundError.
            var inst = type != null ? (JavaInstance) Activator.CreateInstance (type, true) : new JavaInstance ();
            inst.ClassName = className;
            return Add (inst);
        }

        internal static void RunConstructor (JavaInstance inst, string className, string sig, Func<string, object []> args)
        {
            var m = FindMethod (FindClass (className) ?? inst.GetType (), "<init>", sig, false);
            if (m != null) {
                Invoke (m, inst, args (sig));
                return;
            }
            if (sig != "()V")
                throw new Java.Lang.NoSuchMethodError (className + ".<init>" + sig);
        }

        static MethodInfo FindMethod (Type type, string name, string sig, bool isStatic)
        {
            if (type == null || !typeof (JavaInstance).IsAssignableFrom (type) && !isStatic)
                return null;
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            foreach (var m in type.GetMethods (flags))
                foreach (var a in m.GetCustomAttributes<JavaMethodAttribute> ())
                    if (a.Name == name && a.Signature == sig)
                        return m;
            return null;
        }

        // ---- calls ----

        internal static void SplitId (string id, out string name, out string sig)
        {
            int paren = id.IndexOf ('(');
            name = id.Substring (0, paren - 1);
            sig = id.Substring (paren);
        }

        /// <summary>A call from a binding into Java. target is null for a static method;
        /// className is the class that declares the call (the runtime class for a virtual call).</summary>
        internal static object InvokeJava (JavaInstance target, string className, string id, Func<string, object []> args, bool isVirtual)
        {
            SplitId (id, out var name, out var sig);
            bool isStatic = target == null;
            var owner = isVirtual ? target.ClassName : className;
            var m = FindMethod (FindClass (owner), name, sig, isStatic)
                ?? (isStatic ? null : FindMethod (FindClass (className) ?? target.GetType (), name, sig, false));
            if (m == null)
                throw new Java.Lang.NoSuchMethodError (owner + "." + name + sig);
            return ToNatural (Invoke (m, target, args (sig)));
        }

        static object Invoke (MethodInfo m, object target, object [] naturals)
        {
            var parameters = m.GetParameters ();
            var arguments = new object [parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                arguments [i] = FromNatural (i < naturals.Length ? naturals [i] : null, parameters [i].ParameterType);
            try {
                return m.Invoke (m.IsStatic ? null : target, arguments);
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        /// <summary>Java calling a method on an object: a managed peer that overrides or
        /// implements the method gets the call; otherwise its Java class does.</summary>
        public static object CallFromJava (JavaInstance target, string name, string sig, object [] args)
        {
            var peer = target.Peer;
            if (peer != null && !IsBindingType (peer.GetType ())) {
                var managed = FindManaged (peer.GetType (), name, sig);
                if (managed != null)
                    return ToNatural (Invoke (managed, peer, args.Select (ToNatural).ToArray ()));
            }
            var type = FindClass (target.ClassName) ?? target.GetType ();
            var m = FindMethod (type, name, sig, false)
                ?? throw new Java.Lang.NoSuchMethodError (target.ClassName + "." + name + sig);
            return ToNatural (Invoke (m, target, args.Select (ToNatural).ToArray ()));
        }

        internal static bool IsBindingType (Type t)
            => t.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;

        static MethodInfo FindManaged (Type type, string name, string sig)
        {
            bool Matches (MemberInfo m) {
                var r = m.GetCustomAttribute<RegisterAttribute> (false);
                return r != null && r.Name == name && r.Signature == sig;
            }
            foreach (var iface in type.GetInterfaces ()) {
                var map = type.GetInterfaceMap (iface);
                for (int i = 0; i < map.InterfaceMethods.Length; i++)
                    if (Matches (map.InterfaceMethods [i]) && !IsBindingType (map.TargetMethods [i].DeclaringType))
                        return map.TargetMethods [i];
            }
            foreach (var m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                if (IsBindingType (m.DeclaringType))
                    continue;
                if (Matches (m) || Matches (m.GetBaseDefinition ()))
                    return m;
            }
            return null;
        }

        // ---- fields ----

        internal static object GetInstanceField (JavaInstance inst, string id)
        {
            SplitField (id, out var name, out var code);
            var member = FieldMember (inst.GetType (), name, false);
            if (member != null)
                return ToNatural (GetMember (member, inst));
            // A field that no [JavaField] member declares still reads here, as the default for its
            // type code ("I" gives 0, no code gives null), where a JVM would reject an unknown
            // field with NoSuchFieldError.
            return inst.TryGetField (name, out var v) ? v : DefaultOf (code);
        }

        internal static void SetInstanceField (JavaInstance inst, string id, object natural)
        {
            SplitField (id, out var name, out _);
            var member = FieldMember (inst.GetType (), name, false);
            // Writing an undeclared field stores it on this object instead of failing with
            // NoSuchFieldError.
            if (member != null)
                SetMember (member, inst, natural);
            else
                inst.SetField (name, natural);
        }

        internal static object GetStaticField (string className, string id)
        {
            SplitField (id, out var name, out var code);
            var member = FieldMember (FindClass (className), name, true);
            if (member != null)
                return ToNatural (GetMember (member, null));
            // Undeclared static fields likewise read as their type's default and are kept per
            // class name in staticFields, not rejected as a JVM would reject them.
            lock (sync)
                return staticFields.TryGetValue (className, out var d) && d.TryGetValue (name, out var v) ? v : DefaultOf (code);
        }

        internal static void SetStaticField (string className, string id, object natural)
        {
            SplitField (id, out var name, out _);
            var member = FieldMember (FindClass (className), name, true);
            if (member != null) {
                SetMember (member, null, natural);
                return;
            }
            lock (sync) {
                if (!staticFields.TryGetValue (className, out var d))
                    staticFields [className] = d = new Dictionary<string, object> ();
                d [name] = natural;
            }
        }

        static void SplitField (string id, out string name, out string code)
        {
            int dot = id.IndexOf ('.');
            name = dot < 0 ? id : id.Substring (0, dot);
            code = dot < 0 ? "L" : id.Substring (dot + 1);
        }

        static MemberInfo FieldMember (Type type, string name, bool isStatic)
            => FieldMembers (type, isStatic).FirstOrDefault (m => m.GetCustomAttribute<JavaFieldAttribute> ().Name == name);

        internal static IEnumerable<MemberInfo> FieldMembers (Type type, bool isStatic)
        {
            if (type == null)
                return Enumerable.Empty<MemberInfo> ();
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetFields (flags).Cast<MemberInfo> ().Concat (type.GetProperties (flags))
                .Where (m => m.GetCustomAttribute<JavaFieldAttribute> () != null);
        }

        static object GetMember (MemberInfo m, object target)
            => m is FieldInfo f ? f.GetValue (target) : ((PropertyInfo) m).GetValue (target);

        static void SetMember (MemberInfo m, object target, object natural)
        {
            if (m is FieldInfo f)
                f.SetValue (target, FromNatural (natural, f.FieldType));
            else
                ((PropertyInfo) m).SetValue (target, FromNatural (natural, ((PropertyInfo) m).PropertyType));
        }

        internal static object DefaultOf (string code)
        {
            switch (code.Length > 0 ? code [0] : 'L') {
            case 'Z': return false;
            case 'B': return (sbyte) 0;
            case 'C': return '\0';
            case 'S': return (short) 0;
            case 'I': return 0;
            case 'J': return 0L;
            case 'F': return 0f;
            case 'D': return 0d;
            default: return null;
            }
        }

        // ---- values: "natural" values are boxed primitives, strings and JavaInstances ----

        /// <summary>The type codes of a method signature's parameters ("I", "Ljava/lang/String;", "[B" ...).</summary>
        public static List<string> ParameterCodes (string sig)
        {
            var list = new List<string> ();
            int i = sig.IndexOf ('(') + 1;
            while (i < sig.Length && sig [i] != ')') {
                int start = i;
                while (sig [i] == '[')
                    i++;
                if (sig [i] == 'L')
                    i = sig.IndexOf (';', i);
                i++;
                list.Add (sig.Substring (start, i - start));
            }
            return list;
        }

        public static object FromHandle (IntPtr handle)
        {
            var inst = Get (handle);
            if (inst == null)
                return null;
            return inst.ClassName == StringClass ? inst.Value : inst;
        }

        public static IntPtr ToHandle (object value)
        {
            switch (value) {
            case null: return IntPtr.Zero;
            case string s: return NewString (s);
            case JavaInstance i: return i.Handle;
            case IJavaObject j: return j.Handle;
            default:
                var n = ToNatural (value);
                return n is JavaInstance ni ? ni.Handle : throw new ArgumentException ("Not a Java object: " + value.GetType ());
            }
        }

        /// <summary>A managed value as Java sees it.</summary>
        public static object ToNatural (object value)
        {
            switch (value) {
            case null:
            case string _:
            case JavaInstance _:
                return value;
            case IJavaObject j:
                return Get (j.Handle);
            case Array a:
                return NewArrayInstance (a);
            case IDictionary d: {
                var map = new Dictionary<object, object> ();
                foreach (DictionaryEntry e in d)
                    map [ToNatural (e.Key)] = ToNatural (e.Value);
                return Add (new JavaInstance { ClassName = "java/util/HashMap", Value = map });
            }
            case IEnumerable e when IsSet (value.GetType ()):
                return Add (new JavaInstance { ClassName = "java/util/HashSet", Value = new HashSet<object> (e.Cast<object> ().Select (ToNatural)) });
            case IEnumerable e:
                return Add (new JavaInstance { ClassName = "java/util/ArrayList", Value = e.Cast<object> ().Select (ToNatural).ToList () });
            default:
                return value;
            }
        }

        static bool IsSet (Type t) => t.GetInterfaces ().Any (i => i.IsGenericType && i.GetGenericTypeDefinition () == typeof (ISet<>));

        internal static JavaInstance NewArrayInstance (Array a)
        {
            var elementType = a.GetType ().GetElementType ();
            Array stored;
            string code;
            if (elementType.IsPrimitive) {
                stored = (Array) a.Clone ();
                code = "[" + PrimitiveCode (elementType);
            } else if (elementType == typeof (string)) {
                stored = (Array) a.Clone ();
                code = "[Ljava/lang/String;";
            } else {
                var items = new object [a.Length];
                for (int i = 0; i < a.Length; i++)
                    items [i] = ToNatural (a.GetValue (i));
                stored = items;
                code = "[Ljava/lang/Object;";
            }
            return Add (new JavaInstance { ClassName = code, Value = stored });
        }

        static string PrimitiveCode (Type t)
        {
            if (t == typeof (bool)) return "Z";
            if (t == typeof (byte) || t == typeof (sbyte)) return "B";
            if (t == typeof (char)) return "C";
            if (t == typeof (short)) return "S";
            if (t == typeof (int)) return "I";
            if (t == typeof (long)) return "J";
            if (t == typeof (float)) return "F";
            return "D";
        }

        /// <summary>A Java value converted to a managed type.</summary>
        public static object FromNatural (object value, Type type)
        {
            if (type == typeof (object) || type == typeof (JavaInstance))
                return value;
            if (value == null)
                return type.IsValueType ? Activator.CreateInstance (type) : null;
            if (type.IsInstanceOfType (value))
                return value;
            if (type.IsPrimitive || type == typeof (decimal))
                return Convert.ChangeType (value, type);
            if (type == typeof (string))
                return value is JavaInstance si ? si.Value as string ?? si.ToString () : value.ToString ();
            if (value is string s && type.IsAssignableFrom (typeof (Java.Lang.String)))
                return new Java.Lang.String (s);
            var inst = value as JavaInstance;
            if (inst == null)
                return value;
            if (type == typeof (IntPtr))
                return inst.Handle;
            if (type.IsArray)
                return ArrayFrom (inst.Value as Array, type.GetElementType ());
            if (typeof (IJavaObject).IsAssignableFrom (type) || type.IsInterface && type.GetCustomAttribute<RegisterAttribute> () != null)
                return Java.Lang.Object.GetObject (inst.Handle, JniHandleOwnership.DoNotTransfer, type);
            if (type.IsInstanceOfType (inst.Value))
                return inst.Value;
            if (type.IsGenericType) {
                var args = type.GetGenericArguments ();
                var def = type.GetGenericTypeDefinition ();
                if (args.Length == 2 && inst.Value is Dictionary<object, object> map) {
                    var d = (IDictionary) Activator.CreateInstance (typeof (Dictionary<,>).MakeGenericType (args));
                    foreach (var kv in map)
                        d [FromNatural (kv.Key, args [0])] = FromNatural (kv.Value, args [1]);
                    return d;
                }
                if (args.Length == 1 && inst.Value is IEnumerable items) {
                    bool set = def == typeof (ISet<>) || def == typeof (HashSet<>);
                    var list = (IList) Activator.CreateInstance (typeof (List<>).MakeGenericType (args));
                    foreach (var item in items)
                        list.Add (FromNatural (item, args [0]));
                    return set ? Activator.CreateInstance (typeof (HashSet<>).MakeGenericType (args), list) : list;
                }
            }
            return inst.Value ?? inst;
        }

        internal static Array ArrayFrom (Array source, Type elementType)
        {
            if (source == null)
                return null;
            var result = Array.CreateInstance (elementType, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue (FromNatural (source.GetValue (i), elementType), i);
            return result;
        }

        internal static unsafe Func<string, object []> Args (JniArgumentValue* args)
            => sig => Read (sig, (i, code) => args [i].ToNatural (code));

        internal static unsafe Func<string, object []> Args (JValue* args)
            => sig => Read (sig, (i, code) => args [i].ToNatural (code));

        /// <summary>The arguments of a call, each read by its parameter's type code.</summary>
        static object [] Read (string sig, Func<int, string, object> read)
        {
            var codes = ParameterCodes (sig);
            var values = new object [codes.Count];
            for (int i = 0; i < codes.Count; i++)
                values [i] = read (i, codes [i]);
            return values;
        }
    }
}
