/*
 * Holds two separate pairs of helpers. Serialize and Deserialize round-trip an object through
 * BinaryFormatter and Base64 text, returning null or default(T) on empty input or any failure.
 * GetObjectData and GetDataObject let BaseSerializable subclasses take part in ISerializable.
 * Every serializable field of the runtime type is stored under the key FullTypeName+fieldName.
 * JToken and Dictionary<string, JObject> fields become compact JSON strings on write and are
 * parsed back on read, while other fields are stored as they are.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Reflection;

namespace SuperBrowserCommonShared.Helpers
{
    public class SerializableHelpers
    {
        public static string Serialize(object obj)
        {
            try
            {
                if (obj == null) return null;
                byte[] objBytes;
                using (var ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, obj);
                    objBytes = ms.ToArray();
                    ms.Close();
                }

                return Convert.ToBase64String(objBytes);
            }
            catch (Exception e)
            {
                //ignored
            }

            return null;
        }

        public static T Deserialize<T>(string dataStr)
        {
            try
            {
                if (string.IsNullOrEmpty(dataStr)) return default(T);
                var dataBytes = Convert.FromBase64String(dataStr);
                object obj;
                using (var ms = new MemoryStream())
                {
                    ms.Write(dataBytes);
                    // Rewinds after writing, since the formatter reads from the current position.
                    ms.Seek(0, SeekOrigin.Begin);
                    obj = new BinaryFormatter().Deserialize(ms);
                    ms.Close();
                }

                // A payload of another type makes the cast throw, which also ends in default(T).
                return (T) obj;
            }
            catch (Exception e)
            {
                // ignored;
            }

            return default(T);
        }

        public static void GetObjectData(object obj, SerializationInfo info,
            StreamingContext context)
        {
            var type = obj.GetType();
            var members = FormatterServices.GetSerializableMembers(type, context);
            foreach (FieldInfo field in members)
            {
                object value;
                if (typeof(JToken).IsAssignableFrom(field.FieldType))
                    value = ((JToken) field.GetValue(obj))?.ToString(Formatting.None);
                else if (typeof(Dictionary< string, JObject>).IsAssignableFrom(field.FieldType))
                    value = JsonConvert.SerializeObject(field.GetValue(obj),Formatting.None);
                else
                {
                    value = field.GetValue(obj);
                }
                // The key uses the runtime type's full name. Renaming the type or a field leaves
                // old data without a matching key, and GetValue then throws.
                info.AddValue(type.FullName + "+" + field.Name, value);
            }
        }

        public static void GetDataObject(object obj, SerializationInfo info,
            StreamingContext context)
        {
            var type = obj.GetType();
            var members = FormatterServices.GetSerializableMembers(type, context);
            foreach (FieldInfo field in members)
            {
                object value;
                if (typeof(JToken).IsAssignableFrom(field.FieldType))
                {
                    var text = info.GetValue(type.FullName + "+" + field.Name, typeof(string));
                    // Null or empty text restores a null field; otherwise the JSON is parsed back,
                    // the same way for both JSON-stored field kinds.
                    value = string.IsNullOrEmpty((string)text) ? null : JToken.Parse((string)text);
                }
                else if (typeof(Dictionary<string, JObject>).IsAssignableFrom(field.FieldType))
                {
                    var text = info.GetValue(type.FullName + "+" + field.Name, typeof(string));
                    value =  string.IsNullOrEmpty((string)text)?null:JsonConvert.DeserializeObject((string)text, typeof(Dictionary<string, JObject>));
                }
                else
                {
                    // Other fields are read back as their declared field type.
                    value = info.GetValue(type.FullName + "+" + field.Name, field.FieldType);
                }

                field.SetValue(obj, value);
            }
        }
    }

    /// <summary>
    /// Base for types serialized through these helpers. The formatter rebuilds an ISerializable
    /// object through its (SerializationInfo, StreamingContext) constructor, so a subclass needs
    /// its own such constructor chaining here. It also needs its own [Serializable], since that
    /// attribute is not inherited.
    /// </summary>
    [System.Serializable]
    public class BaseSerializable : ISerializable
    {
        public BaseSerializable()
        {
        }

        public BaseSerializable(SerializationInfo info, StreamingContext context)
        {
            SerializableHelpers.GetDataObject(this, info, context);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializableHelpers.GetObjectData(this, info, context);
        }
    }
}
