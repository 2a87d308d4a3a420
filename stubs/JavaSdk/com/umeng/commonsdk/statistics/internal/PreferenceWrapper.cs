// Stand-in for the Java class com.umeng.commonsdk.statistics.internal.PreferenceWrapper: the
// analytics SDK's named preferences, one store per name, saved as JSON in the app's folder
// (shared_prefs/NAME.json under ANDROID_DATA_DIR) and read from there when first asked for.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Java.Interop;
using JavaSdk;

namespace com.umeng.commonsdk.statistics.@internal
{
    [JavaClass ("com/umeng/commonsdk/statistics/internal/PreferenceWrapper")]
    sealed class PreferenceWrapper : JavaInstance
    {
        const string DEFAULT_NAME = "umeng_general_config";

        static readonly Dictionary<string, Preferences> stores = new Dictionary<string, Preferences> ();

        [JavaMethod ("getDefault", "(Landroid/content/Context;)Landroid/content/SharedPreferences;")]
        public static Preferences GetDefault (JavaInstance context) => GetInstance (context, DEFAULT_NAME);

        /// <summary>The store of that name; a null name is the default store.</summary>
        [JavaMethod ("getInstance", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/SharedPreferences;")]
        public static Preferences GetInstance (JavaInstance context, string name)
        {
            Jvm.NotNull (context, "Context");
            name ??= DEFAULT_NAME;
            lock (stores) {
                if (!stores.TryGetValue (name, out var p))
                    stores [name] = p = (Preferences) JavaRuntime.Add (new Preferences (name));
                return p;
            }
        }

        /// <summary>One named store of values.</summary>
        [JavaClass ("com/umeng/commonsdk/statistics/internal/PreferenceWrapper$Preferences", Implements = new [] { "android/content/SharedPreferences" })]
        internal sealed class Preferences : JavaInstance
        {
            readonly string file;
            // Only long values are kept, in JSON; Android's SharedPreferences also keeps strings,
            // ints, floats, booleans and string sets, in XML files.
            readonly Dictionary<string, long> values = new Dictionary<string, long> ();

            public Preferences () { }

            public Preferences (string name)
            {
                file = Path.Combine (Directory.CreateDirectory (Path.Combine (Jvm.DataDir, "shared_prefs")).FullName, name + ".json");
                if (File.Exists (file))
                    values = JsonSerializer.Deserialize<Dictionary<string, long>> (File.ReadAllText (file));
            }

            public long GetLong (string key, long fallback)
            {
                lock (values)
                    return values.TryGetValue (key, out var v) ? v : fallback;
            }

            public void PutLong (string key, long value)
            {
                lock (values) {
                    values [key] = value;
                    // Each put saves the file at once; Android's SharedPreferences saves changes
                    // through edit() and commit() or apply().
                    File.WriteAllText (file, JsonSerializer.Serialize (values));
                }
            }
        }
    }
}
