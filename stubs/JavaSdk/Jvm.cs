// Stand-in support for the Java classes of this assembly (the libraries behind Anet,
// ComUmengCommonsdk and ComTencentWxopStat):
// what Java's own runtime gives those classes for free (new objects in the JNI table, enums,
// the clock, the app's data folder, calls back into objects), in the plainest form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;

namespace JavaSdk
{
    static class Jvm
    {
        /// <summary>Java's System.currentTimeMillis().</summary>
        public static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();

        /// <summary>A new object of a class nothing here implements (a java.util list, a URL ...),
        /// carrying its payload.</summary>
        public static JavaInstance Object (string className, object value)
        {
            var o = JavaRuntime.NewObject (className);
            o.Value = value;
            return o;
        }

        public static JavaInstance Set (IEnumerable<object> items) => Object ("java/util/HashSet", new HashSet<object> (items));

        /// <summary>The app's private folder (Context.getDataDir), given by ANDROID_DATA_DIR.</summary>
        public static string DataDir {
            get {
                var dir = Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR");
                if (string.IsNullOrEmpty (dir))
                    dir = Path.Combine (Path.GetTempPath (), "android-data");
                Directory.CreateDirectory (dir);
                return dir;
            }
        }

        public static string FilesDir => Directory.CreateDirectory (Path.Combine (DataDir, "files")).FullName;

        /// <summary>Java dereferencing null.</summary>
        public static T NotNull<T> (T value, string what) where T : class
            => value ?? throw new Java.Lang.NullPointerException (what + " is null");

        /// <summary>The managed exception behind a java.lang.Throwable.</summary>
        public static Exception Exception (JavaInstance throwable) => throwable?.Peer as Exception;

        /// <summary>The entries of a java.util.Map or java.util.Properties object.</summary>
        public static Dictionary<object, object> Map (JavaInstance map) => map?.Value as Dictionary<object, object>;
    }

    /// <summary>A Java enum: its constants are made once, in declaration order.</summary>
    abstract class JavaEnum : JavaInstance
    {
        public string Name { get; private set; }
        public int Ordinal { get; private set; }

        protected static T Constant<T> (string name, int ordinal) where T : JavaEnum, new ()
            => (T) JavaRuntime.Add (new T { Name = name, Ordinal = ordinal });

        protected static T ValueOf<T> (IEnumerable<T> values, string name) where T : JavaEnum
        {
            Jvm.NotNull (name, "Name");
            return values.FirstOrDefault (v => v.Name == name)
                ?? throw new Java.Lang.IllegalArgumentException ("No enum constant " + typeof (T).Name + "." + name);
        }

        public override string ToString () => Name;
    }
}
