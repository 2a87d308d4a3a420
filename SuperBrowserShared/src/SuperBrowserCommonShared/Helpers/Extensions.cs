/*
 * Extension helpers for Newtonsoft.Json tokens, command-line arguments and UTF-8 Base64 text.
 * Value tries a name as one key or array index before splitting it on dots, while SetValue splits
 * a dotted name at once. The private list overloads move one level at a time and call back into
 * the single-key versions. Every write passes through ConvertToJToken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SuperBrowserCommonShared.Helpers
{
	public static class Extensions
	{
		public static string ToJson<T>(this T t) where T : class
		{
			return JsonConvert.SerializeObject(t, Formatting.None);
		}
		public static T JsonToT<T>(this string str) where T : class
		{
			return JsonConvert.DeserializeObject<T>(str);
		}

		/// <summary>
		/// Null or empty input gives a new empty JObject instead of being parsed; ToJArray below
		/// follows the same rule with JArray.
		/// </summary>
		public static JObject ToJobject(this string str)
		{
			if (!string.IsNullOrEmpty(str))
			{
				return str.JsonToT<JObject>();
			}
			return new JObject();
		}

		public static JArray ToJArray(this string str)
		{
			if (!string.IsNullOrEmpty(str))
			{
				return str.JsonToT<JArray>();
			}
			return new JArray();
		}

		/// <summary>
		/// Matching is by substring: the first argument that contains key wins, every occurrence of
		/// key is removed and any leading '=' is trimmed, so key "--port" on "--port=80" gives
		/// "80"; with no match defvalue is returned.
		/// </summary>
		public static string GetParms(this string[] args, string key, string defvalue = "")
		{
			return args.FirstOrDefault(t => t.Contains(key))?.Replace(key, string.Empty).TrimStart('=') ?? defvalue;
		}

		public static string ToBase64String(this string strValue)
		{
			if (String.IsNullOrEmpty(strValue))
				return string.Empty;

			var bytes = Encoding.UTF8.GetBytes(strValue);
			return Convert.ToBase64String(bytes);
		}

		public static string FromBase64String(this string strValue)
		{
			if (String.IsNullOrEmpty(strValue))
				return string.Empty;
			var bytes = Convert.FromBase64String(strValue);
			return Encoding.UTF8.GetString(bytes);
		}

		/// <param name="propertyName">propertyName传入"."的语法可以一次取得内层的属性</param>
		public static T Value<T>(this JToken jObject, string propertyName, T defaultValue)
		{
			if (jObject == null)
			{
				return defaultValue;
			}

			// Dispatches on the runtime type name. A missing key, a non-numeric name on an array
			// or an out-of-range index falls through to the dotted-path attempt below.
			switch (jObject.GetType().Name)
			{
				case "JObject":
					{
						var propertyObject = ((JObject)jObject);
						if (propertyObject.ContainsKey(propertyName))
						{
							var value = propertyObject.Value<T>(propertyName);

							return value == null ? defaultValue : value;
						}
					}
					break;
				case "JArray":
					{
						var jArray = int.TryParse(propertyName, out int index) ? (JArray)jObject : null;
						if (jArray?.Count() > index)
						{
							return jArray[index].Value<T>();
						}
					}
					break;
			}
			// The name is split only after the direct lookup fails, so a key literally named "a.b"
			// wins. Otherwise {"a":{"b":5}} with "a.b" walks to a and reads b as 5.
			if (!string.IsNullOrEmpty(propertyName) && propertyName.Contains("."))
			{
				return jObject.Value(new List<string>(propertyName.Split('.')), defaultValue);
			}
			return defaultValue;
		}

		/// <summary>
		/// Passes the starting token as the default for each intermediate step, so getting that
		/// token back means a segment is missing. The last segment is read by the public overload,
		/// and any exception is swallowed and turned into defaultValue.
		/// </summary>
		static T Value<T>(this Newtonsoft.Json.Linq.JToken jObject, List<string> propertyNames, T defaultValue)
		{
			if (propertyNames.Count > 0)
			{

				try
				{
					object data = jObject;
					for (var i = 0; i < propertyNames.Count; i++)
					{
						if (i == propertyNames.Count - 1)
						{
							return ((JToken)data).Value(propertyNames[i], defaultValue);
						}
						data = ((JToken)data).Value<JToken>(propertyNames[i], jObject);
						if (data == jObject)
						{
							return defaultValue;
						}
					}
					return (T)data;
				}
				catch
				{
				}
			}
			return defaultValue;
		}
		/// <summary>
		/// 设置属性的值
		/// </summary>
		public static void SetValue<T>(this Newtonsoft.Json.Linq.JToken jObject, string propertyName, T Value)
		{
			if (jObject == null)
			{
				return;
			}
			if (propertyName.Contains("."))
			{
				SetValue<T>(jObject, new List<string>(propertyName.Split('.')), Value);
				return;
			}
			switch (jObject.GetType().Name)
			{
				case "JObject":
					{
						var value = jObject as Newtonsoft.Json.Linq.JObject;
						value[propertyName] = ConvertToJToken(Value);
					}
					break;
				case "JArray":
					{
						var value = jObject as Newtonsoft.Json.Linq.JArray;
						// Pads the array with empty JObjects up to the index before assigning. A
						// one-element array set at "3" gains three placeholders to reach length 4,
						// then slot 3 is replaced. Non-numeric names on an array are ignored.
						if (int.TryParse(propertyName, out int index))
						{
							for (var i = value.Count(); i < index + 1; i++)
							{
								value.Add(new JObject());
							}
							value[index] = ConvertToJToken(Value);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Builds missing intermediates while descending: a missing step becomes a JArray when the
		/// next segment parses as an integer and a JObject otherwise. So "items.0.name" creates an
		/// array under items and an object at index 0.
		/// </summary>
		static void SetValue<T>(this JToken jObject, List<string> propertyNames, T Value)
		{
			if (propertyNames.Count > 0)
			{


				string propertyName = propertyNames[0];
				if (propertyNames.Count > 1)
				{
					var value = jObject.Value<JToken>(propertyName, jObject);
					if (value == jObject)
					{
						if (int.TryParse(propertyNames[1], out int index))
						{
							value = new JArray();
						}
						else
						{
							value = new JObject();
						}
						jObject.SetValue(propertyName, value);

						// Re-reads the container from its parent so the remaining segments go into
						// the token actually stored, not just the local instance.
						value = jObject.Value(propertyName, value);
					}
					var newPropertyNames = new List<string>(propertyNames);
					newPropertyNames.RemoveAt(0);
					value.SetValue(newPropertyNames, Value);
					return;
				}
				jObject.SetValue(propertyName, Value);

			}
		}


		/// <summary>
		/// Wraps the value in a scratch JObject under one key so Newtonsoft's implicit conversions
		/// build the token, then returns that token. JToken and JValue inputs are returned
		/// directly, and other runtime types such as double yield null.
		/// </summary>
		static JToken ConvertToJToken<T>(T Value)
		{
			if (Value == null)
			{
				return null;
			}
			JObject newValue = new JObject();
			var key = "property";
			switch (Value.GetType().Name)
			{
				case "Int32":
					{
						newValue.Add(key, (int)Convert.ChangeType(Value, Value.GetType()));
					}
					break;
				case "Int64":
					{
						newValue.Add(key, (long)Convert.ChangeType(Value, Value.GetType()));
					}
					break;
				case "Boolean":
					{
						newValue.Add(key, (bool)Convert.ChangeType(Value, Value.GetType()));

					}
					break;
				case "String":
					{
						newValue.Add(key, ((string)Convert.ChangeType(Value, Value.GetType())));

					}
					break;
				case "JObject":
					{
						newValue.Add(key, ((JObject)Convert.ChangeType(Value, Value.GetType())));

					}
					break;
				case "JArray":
					{
						newValue.Add(key, ((JArray)Convert.ChangeType(Value, Value.GetType())));

					}
					break;
				case "JToken":
				case "JValue":
					{
						return (JToken)Convert.ChangeType(Value, Value.GetType());
					}
				default:
					return null;
			}
			return newValue[key];
		}


		/// <summary>
		/// Compares each element's ToString text exactly, so a JSON string element matches its raw
		/// text without quotes; a null array gives false.
		/// </summary>
		public static bool HasStringValue(this JArray jArray, string value)
		{
			if (jArray != null)
			{
				foreach (var item in jArray)
				{
					var itemValue = item.ToString();
					if (itemValue.Equals(value))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Removes only the first match and returns at once, so enumeration does not continue over
		/// the changed array.
		/// </summary>
		public static bool RemoveStringValue(this JArray jArray, string value)
		{
			if (jArray != null)
			{
				foreach (var item in jArray)
				{
					var itemValue = item.ToString();
					if (itemValue.Equals(value))
					{
						jArray.Remove(item);
						return true;
					}

				}
			}
			return false;
		}

	}
}
