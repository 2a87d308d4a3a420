// Stand-in for Java.Interop's peer members: the lookups a binding makes for its Java class,
// carried out on the in-process table of JavaRuntime.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference (IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    /// <summary>One JNI argument: the signature says which member holds the value.</summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset (0)] bool z;
        [FieldOffset (0)] sbyte b;
        [FieldOffset (0)] char c;
        [FieldOffset (0)] short s;
        [FieldOffset (0)] int i;
        [FieldOffset (0)] long j;
        [FieldOffset (0)] float f;
        [FieldOffset (0)] double d;
        [FieldOffset (0)] IntPtr l;

        public JniArgumentValue (bool value) : this () { z = value; }
        public JniArgumentValue (sbyte value) : this () { b = value; }
        public JniArgumentValue (char value) : this () { c = value; }
        public JniArgumentValue (short value) : this () { s = value; }
        public JniArgumentValue (int value) : this () { i = value; }
        public JniArgumentValue (long value) : this () { j = value; }
        public JniArgumentValue (float value) : this () { f = value; }
        public JniArgumentValue (double value) : this () { d = value; }
        public JniArgumentValue (IntPtr value) : this () { l = value; }
        public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }

        internal object ToNatural (string code)
        {
            switch (code [0]) {
            case 'Z': return z;
            case 'B': return b;
            case 'C': return c;
            case 'S': return s;
            case 'I': return i;
            case 'J': return j;
            case 'F': return f;
            case 'D': return d;
            default: return JavaRuntime.FromHandle (l);
            }
        }
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
        public string [] TypeParameters { get; }
    }

    public sealed class JniType
    {
        internal JniType (string name) { Name = name; }
        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference (JavaRuntime.ClassObject (Name).Handle);
    }

    public class JniPeerMembers
    {
        JniType peerType;

        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => peerType ??= new JniType (JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        internal static JavaInstance Target (IJavaPeerable self)
            => JavaRuntime.GetRequired (self.PeerReference.Handle);

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

            /// <summary>
            /// This stub ignores the constructor signature, declaring type and arguments and only
            /// allocates the object by class name, unlike Java.Interop, where the signature selects
            /// the Java constructor. Here the constructor runs later, in FinishCreateInstance.
            /// </summary>
            public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => new JniObjectReference (JavaRuntime.NewObject (members.JniPeerTypeName).Handle);

            public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                var inst = Target (self);
                inst.Peer ??= self;
                // In this stub, the Java constructor always runs here, with the arguments
                // converted through ToNatural. The managed peer is attached beforehand, so Java
                // calls made during construction can reach it.
                JavaRuntime.RunConstructor (inst, members.JniPeerTypeName, constructorSignature, JavaRuntime.Args (parameters));
            }

            object Virtual (string id, IJavaPeerable self, JniArgumentValue* args)
                => JavaRuntime.InvokeJava (Target (self), members.JniPeerTypeName, id, JavaRuntime.Args (args), true);

            // A non-virtual call names the declaring class, not the runtime class.
            object Nonvirtual (string id, IJavaPeerable self, JniArgumentValue* args)
                => JavaRuntime.InvokeJava (Target (self), members.JniPeerTypeName, id, JavaRuntime.Args (args), false);

            public void InvokeVirtualVoidMethod (string id, IJavaPeerable self, JniArgumentValue* args) => Virtual (id, self, args);
            public bool InvokeVirtualBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* args) => (bool) Virtual (id, self, args);
            public int InvokeVirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt32 (Virtual (id, self, args));
            public long InvokeVirtualInt64Method (string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt64 (Virtual (id, self, args));
            public JniObjectReference InvokeVirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => Ref (Virtual (id, self, args));

            public int InvokeNonvirtualInt32Method (string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt32 (Nonvirtual (id, self, args));
            public JniObjectReference InvokeNonvirtualObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => Ref (Nonvirtual (id, self, args));

            public void InvokeAbstractVoidMethod (string id, IJavaPeerable self, JniArgumentValue* args) => Virtual (id, self, args);
            public bool InvokeAbstractBooleanMethod (string id, IJavaPeerable self, JniArgumentValue* args) => (bool) Virtual (id, self, args);
            public JniObjectReference InvokeAbstractObjectMethod (string id, IJavaPeerable self, JniArgumentValue* args) => Ref (Virtual (id, self, args));
        }

        internal static JniObjectReference Ref (object natural) => new JniObjectReference (JavaRuntime.ToHandle (natural));

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;
            internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

            object Call (string id, JniArgumentValue* args) => JavaRuntime.InvokeJava (null, members.JniPeerTypeName, id, JavaRuntime.Args (args), false);

            public void InvokeVoidMethod (string id, JniArgumentValue* args) => Call (id, args);
            public bool InvokeBooleanMethod (string id, JniArgumentValue* args) => (bool) Call (id, args);
            public int InvokeInt32Method (string id, JniArgumentValue* args) => Convert.ToInt32 (Call (id, args));
            public long InvokeInt64Method (string id, JniArgumentValue* args) => Convert.ToInt64 (Call (id, args));
            public float InvokeSingleMethod (string id, JniArgumentValue* args) => Convert.ToSingle (Call (id, args));
            public JniObjectReference InvokeObjectMethod (string id, JniArgumentValue* args) => Ref (Call (id, args));
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;
            internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

            object Get (string id, IJavaPeerable self) => JavaRuntime.GetInstanceField (Target (self), id);
            void Set (string id, IJavaPeerable self, object value) => JavaRuntime.SetInstanceField (Target (self), id, value);

            public JniObjectReference GetObjectValue (string id, IJavaPeerable self) => Ref (Get (id, self));
            public bool GetBooleanValue (string id, IJavaPeerable self) => (bool) Get (id, self);
            public int GetInt32Value (string id, IJavaPeerable self) => Convert.ToInt32 (Get (id, self));
            public long GetInt64Value (string id, IJavaPeerable self) => Convert.ToInt64 (Get (id, self));

            public void SetValue (string id, IJavaPeerable self, JniObjectReference value) => Set (id, self, JavaRuntime.FromHandle (value.Handle));
            public void SetValue (string id, IJavaPeerable self, bool value) => Set (id, self, value);
            public void SetValue (string id, IJavaPeerable self, int value) => Set (id, self, value);
            public void SetValue (string id, IJavaPeerable self, long value) => Set (id, self, value);
            public void SetValue (string id, IJavaPeerable self, float value) => Set (id, self, value);
            public void SetValue (string id, IJavaPeerable self, double value) => Set (id, self, value);
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;
            internal JniStaticFields (JniPeerMembers members) { this.members = members; }

            object Get (string id) => JavaRuntime.GetStaticField (members.JniPeerTypeName, id);
            void Set (string id, object value) => JavaRuntime.SetStaticField (members.JniPeerTypeName, id, value);

            public JniObjectReference GetObjectValue (string id) => Ref (Get (id));
            public int GetInt32Value (string id) => Convert.ToInt32 (Get (id));

            public void SetValue (string id, JniObjectReference value) => Set (id, JavaRuntime.FromHandle (value.Handle));
            public void SetValue (string id, bool value) => Set (id, value);
            public void SetValue (string id, int value) => Set (id, value);
            public void SetValue (string id, long value) => Set (id, value);
        }
    }
}

namespace Java.Interop
{
    /// <summary>Gives a method the Java name Java code (and a page's script) calls it by.</summary>
    [AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute (string name) { Name = name; }
        public string Name { get; }
    }
}
