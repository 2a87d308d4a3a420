// Stand-in for the Java class anet.channel.util.SerializeHelper: saves a serializable Java object
// to a file and reads it back. The file holds the object's class and fields as JSON (strings,
// primitives, arrays, lists, maps and nested objects); it is written to a temporary file first and
// then renamed over the target. With a StrategyStatObject the outcome of each step is recorded in
// it and the stat is committed to the AppMonitor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using anet.channel.appmonitor;
using anet.channel.statist;
using Java.Interop;
using JavaSdk;

namespace anet.channel.util
{
    /// <summary>
    /// Persist encodes the object recursively into nodes that carry a kind tag, the value and, for
    /// Java objects, the class name, writes the JSON text to the path plus .tmp, and moves it over
    /// the target. Restore parses the file and rebuilds each value through Decode. A null object or
    /// file makes Persist do nothing, and a null file makes Restore answer null. Without a stat, a
    /// failure in Persist propagates. With one, the failure is traced and swallowed, each step that
    /// succeeds sets its flag, and the elapsed milliseconds are recorded before the stat is
    /// committed. Restore answers null on any failure.
    /// </summary>
    [JavaClass ("anet/channel/util/SerializeHelper")]
    sealed class SerializeHelper : JavaInstance
    {
        /// <summary>The cache file of that name in the app's files folder.</summary>
        [JavaMethod ("getCacheFiles", "(Ljava/lang/String;)Ljava/io/File;")]
        public static JavaInstance GetCacheFiles (string name)
            => Jvm.Object ("java/io/File", Path.Combine (Directory.CreateDirectory (Path.Combine (Jvm.FilesDir, "anet_cache")).FullName, Jvm.NotNull (name, "File name")));

        [JavaMethod ("persist", "(Ljava/io/Serializable;Ljava/io/File;)V")]
        public static void Persist (JavaInstance obj, JavaInstance file) => Persist (obj, file, null);

        [JavaMethod ("persist", "(Ljava/io/Serializable;Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)V")]
        public static void Persist (JavaInstance obj, JavaInstance file, StrategyStatObject stat)
        {
            var path = file?.Value as string;
            if (obj == null || path == null)
                return;
            var clock = Stopwatch.StartNew ();
            var temp = path + ".tmp";
            if (stat != null) {
                stat.writeStrategyFilePath = path;
                stat.writeStrategyFileId = Path.GetFileName (path);
                stat.writeTempFilePath = temp;
            }
            try {
                File.WriteAllText (temp, Encode (obj).ToJsonString ());
                if (stat != null)
                    stat.isTempWriteSucceed = 1;
                File.Move (temp, path, true);
                if (stat != null)
                    stat.isRenameSucceed = stat.isSucceed = 1;
            } catch (Exception e) when (stat != null) {
                stat.AppendErrorTrace ("persist " + path, e);
            } finally {
                if (stat != null) {
                    stat.writeCostTime = clock.ElapsedMilliseconds;
                    AppMonitor.Commit (stat);
                }
            }
        }

        [JavaMethod ("restore", "(Ljava/io/File;)Ljava/lang/Object;")]
        public static object Restore (JavaInstance file) => Restore (file, null);

        /// <summary>The object saved in the file; null when there is none or it can't be read.</summary>
        [JavaMethod ("restore", "(Ljava/io/File;Lanet/channel/statist/StrategyStatObject;)Ljava/lang/Object;")]
        public static object Restore (JavaInstance file, StrategyStatObject stat)
        {
            var path = file?.Value as string;
            if (path == null)
                return null;
            var clock = Stopwatch.StartNew ();
            if (stat != null) {
                stat.readStrategyFilePath = path;
                stat.readStrategyFileId = Path.GetFileName (path);
                stat.isFileExists = File.Exists (path) ? 1 : 0;
            }
            try {
                if (!File.Exists (path))
                    return null;
                var obj = Decode (JsonNode.Parse (File.ReadAllText (path)));
                if (stat != null)
                    stat.isReadObjectSucceed = stat.isSucceed = 1;
                return obj;
            } catch (Exception e) {
                stat?.AppendErrorTrace ("restore " + path, e);
                return null;
            } finally {
                if (stat != null) {
                    stat.readCostTime = clock.ElapsedMilliseconds;
                    AppMonitor.Commit (stat);
                }
            }
        }

        // ---- the file format: each value is {"t": kind, "v": value, "c": its Java class} ----

        static JsonNode Encode (object value)
        {
            switch (value) {
            case null:
                return null;
            case string s:
                return Node ("str", s);
            case bool z:
                return Node ("Z", z);
            case char c:
                return Node ("C", c.ToString ());
            case sbyte or short or int or long:
                return Node (value is long ? "J" : value is int ? "I" : value is short ? "S" : "B", Convert.ToInt64 (value));
            case float or double:
                return Node (value is float ? "F" : "D", Convert.ToDouble (value));
            case JavaInstance i when i.Value is IDictionary map:
                var entries = new JsonArray ();
                foreach (DictionaryEntry e in map)
                    entries.Add (new JsonArray (Encode (e.Key), Encode (e.Value)));
                return Node ("map", entries, i.ClassName);
            case JavaInstance i when i.Value is IEnumerable items && i.Value is not string:
                var kind = i.Value is Array ? "array" : i.Value.GetType ().Name.StartsWith ("HashSet") ? "set" : "list";
                return Node (kind, new JsonArray (items.Cast<object> ().Select (Encode).ToArray ()), i.ClassName);
            case JavaInstance i when i.Value != null:
                var boxed = Encode (i.Value);
                boxed ["c"] = i.ClassName;
                return boxed;
            case JavaInstance i:
                var fields = new JsonObject ();
                foreach (var name in i.FieldNames ())
                    fields [name] = Encode (i.ReadField (name));
                return Node ("object", fields, i.ClassName);
            default:
                throw new Java.Lang.IllegalArgumentException ("Not serializable: " + value.GetType ());
            }
        }

        static JsonObject Node (string kind, JsonNode value, string className = null)
        {
            var n = new JsonObject { ["t"] = kind, ["v"] = value };
            if (className != null)
                n ["c"] = className;
            return n;
        }

        static object Decode (JsonNode node)
        {
            if (node == null)
                return null;
            var v = node ["v"];
            var className = (string) node ["c"];
            object value;
            switch ((string) node ["t"]) {
            case "str": value = (string) v; break;
            case "Z": value = (bool) v; break;
            case "C": value = ((string) v) [0]; break;
            case "B": value = (sbyte) (long) v; break;
            case "S": value = (short) (long) v; break;
            case "I": value = (int) (long) v; break;
            case "J": value = (long) v; break;
            case "F": value = (float) (double) v; break;
            case "D": value = (double) v; break;
            case "map":
                var map = new Dictionary<object, object> ();
                foreach (var e in v.AsArray ())
                    map [Decode (e [0]) ?? ""] = Decode (e [1]);
                return Jvm.Object (className, map);
            case "array":
                return Jvm.Object (className, v.AsArray ().Select (Decode).ToArray ());
            case "set":
                return Jvm.Set (v.AsArray ().Select (Decode));
            case "list":
                return Jvm.Object (className, v.AsArray ().Select (Decode).ToList ());
            default:
                var obj = JavaRuntime.NewObject (className);
                foreach (var f in v.AsObject ())
                    obj.WriteField (f.Key, Decode (f.Value));
                return obj;
            }
            return className == null ? value : Jvm.Object (className, value);
        }
    }
}
