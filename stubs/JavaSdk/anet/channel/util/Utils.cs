// Stand-in for the Java class anet.channel.util.Utils: the app context, device and process
// names, stack text of a throwable, and a static method called by class and method name.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Java.Interop;
using JavaSdk;

namespace anet.channel.util
{
    [JavaClass ("anet/channel/util/Utils")]
    sealed class Utils : JavaInstance
    {
        [JavaField ("context")] public static JavaInstance context;

        /// <summary>The context set here, else the one the network library was given.</summary>
        [JavaMethod ("getAppContext", "()Landroid/content/Context;")]
        public static JavaInstance GetAppContext () => context ?? GlobalAppRuntimeInfo.context;

        /// <summary>One network, the machine's own, with nothing to slow it: time limits stay as set.</summary>
        [JavaMethod ("getNetworkTimeFactor", "()F")]
        public static float GetNetworkTimeFactor () => 1f;

        /// <summary>The device's id: made once and kept in the app's files folder.</summary>
        [JavaMethod ("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;")]
        public static string GetDeviceId (JavaInstance ctx)
        {
            if (ctx == null)
                return null;
            var file = Path.Combine (Jvm.FilesDir, "anet_device_id");
            lock (typeof (Utils)) {
                if (!File.Exists (file))
                    File.WriteAllText (file, Guid.NewGuid ().ToString ("N"));
                return File.ReadAllText (file).Trim ();
            }
        }

        /// <summary>The main process is named after the app's package.</summary>
        [JavaMethod ("getMainProcessName", "(Landroid/content/Context;)Ljava/lang/String;")]
        public static string GetMainProcessName (JavaInstance ctx)
        {
            if (ctx == null)
                return null;
            try {
                return ctx.Call ("getPackageName", "()Ljava/lang/String;") as string ?? Process.GetCurrentProcess ().ProcessName;
            } catch (Java.Lang.NoSuchMethodError) {
                return Process.GetCurrentProcess ().ProcessName;
            }
        }

        /// <summary>The app runs as one process: its own pid has the main process's name.</summary>
        [JavaMethod ("getProcessName", "(Landroid/content/Context;I)Ljava/lang/String;")]
        public static string GetProcessName (JavaInstance ctx, int pid)
            => pid == Environment.ProcessId ? GetMainProcessName (ctx) : null;

        [JavaMethod ("getStackMsg", "(Ljava/lang/Throwable;)Ljava/lang/String;")]
        public static string GetStackMsg (JavaInstance throwable) => Jvm.Exception (throwable)?.ToString () ?? "";

        /// <summary>Calls the static Java method className.methodName whose parameters are the given classes.</summary>
        [JavaMethod ("invokeStaticMethodThrowException", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Class;[Ljava/lang/Object;)Ljava/lang/Object;")]
        public static object InvokeStaticMethodThrowException (string className, string methodName, JavaInstance [] parameterTypes, object [] args)
        {
            var type = JavaRuntime.FindClass (Jvm.NotNull (className, "Class name").Replace ('.', '/'))
                ?? throw new Java.Lang.RuntimeException ("ClassNotFoundException: " + className);
            var codes = (parameterTypes ?? new JavaInstance [0]).Select (c => TypeCode (c?.Value as string)).ToList ();
            foreach (var m in type.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                foreach (var a in m.GetCustomAttributes<JavaMethodAttribute> ())
                    if (a.Name == methodName && JavaRuntime.ParameterCodes (a.Signature).SequenceEqual (codes)) {
                        var parameters = m.GetParameters ();
                        var arguments = parameters.Select ((p, i) => JavaRuntime.FromNatural (args != null && i < args.Length ? args [i] : null, p.ParameterType)).ToArray ();
                        try {
                            return JavaRuntime.ToNatural (m.Invoke (null, arguments));
                        } catch (TargetInvocationException e) when (e.InnerException != null) {
                            throw e.InnerException;
                        }
                    }
            throw new Java.Lang.NoSuchMethodError (className + "." + methodName);
        }

        static string TypeCode (string javaName) => javaName switch {
            "boolean" => "Z", "byte" => "B", "char" => "C", "short" => "S", "int" => "I", "long" => "J", "float" => "F", "double" => "D",
            null => "L",
            _ when javaName.StartsWith ("[") => javaName.Replace ('.', '/'),
            _ => "L" + javaName.Replace ('.', '/') + ";",
        };
    }
}
