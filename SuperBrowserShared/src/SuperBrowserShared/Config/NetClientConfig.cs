/*
 * Fetches a client configuration JSON from the server in the background. It keeps the parsed reply
 * in memory and writes an AES-encrypted copy to a local file, so later runs can read values before
 * a fetch succeeds. Init starts the fetch on a task, and GetNetClientConfig retries on exceptions
 * and raises the change event after it accepts a reply. Each accessor goes through
 * GetClientConfig, which loads the file when nothing is in memory and returns the reply's "data"
 * object. Accessors fall back to a hard-coded default when a section or key is absent or reading
 * throws. GetStringValue also memoizes results in sCache, which doubles as the lock for the event
 * subscriptions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SuperBrowserShared.Config
{
	public class NetClientConfig
	{
		public NetClientConfig()
		{
		}

		/// <summary>
		/// Set while a background fetch is pending, so repeated Init calls return at once instead
		/// of starting a second fetch; the task clears it when its work ends.
		/// </summary>
		private static bool isIniting = false;

		/// <summary>
		/// Subscribing takes the sCache lock, the same lock held while the event is raised, so
		/// adding a handler cannot interleave with an invocation.
		/// </summary>
		public static void RegisterConfigChange(ConfigChangeEventHandler OnConfigChange)
		{
			lock (sCache)
			{
				ConfigChangeEvent += OnConfigChange;
			}
		}

		public static void UnregisterConfigChange(ConfigChangeEventHandler OnConfigChange)
		{
			lock (sCache)
			{
				ConfigChangeEvent -= OnConfigChange;
			}
		}

		/// <summary>
		/// Raised only after a new reply is stored and saved; handlers run on the background task's
		/// thread while the sCache lock is held.
		/// </summary>
		private static event ConfigChangeEventHandler ConfigChangeEvent;

		public delegate void ConfigChangeEventHandler();

		/// <summary>
		/// With isInit true the GetStringValue cache is emptied first, so string values are read
		/// again from the new reply rather than from earlier memoized results or defaults.
		/// </summary>
		public static void Init(bool isInit = false)
		{
			if (isIniting)
			{
				return;
			}
			isIniting = true;
			// The caller gets no completion signal; code that needs the refreshed values must
			// register for ConfigChangeEvent.
			TaskHelpers.Run(() => 
			{
				if (isInit)
				{
					lock (sCache)
					{
						sCache.Clear();
					}
				}
				GetNetClientConfig();
				isIniting = false;
			});
		}

		private static readonly string TAG = "NetClientConfig";

		/// <summary>
		/// index counts retries: an exception on attempt 0 sleeps 500 ms and recurses with index 1,
		/// and so on up to index 3, for at most four attempts. A reply that parses but has "ret"
		/// other than "0" throws nothing, so it is neither stored nor retried and the earlier
		/// config stays.
		/// </summary>
		private static void GetNetClientConfig(int index = 0)
		{
			try
			{
				string content = SSOSServerAPI.GetClientConfig(out _);
				// A reply that is not a JSON object fails the pattern and is ignored like a
				// non-zero "ret".
				if (JsonConvert.DeserializeObject(content) is JObject reply && reply.Value<string>("ret") == "0")
				{
					sClientConfig = reply;
					// The full reply text, including "ret", is saved so GetClientConfig can parse
					// the file the same way; if saving throws, the catch below fetches again
					// although sClientConfig already holds the new reply.
					if (File.Exists(FilePathConfig.ClientConfigFilePath))
					{
						File.Delete(FilePathConfig.ClientConfigFilePath);
					}
					FileHelpers.SaveStrToFile(AESEncryptString(content), FilePathConfig.ClientConfigFilePath);
					// The null check avoids taking the lock when nobody subscribed; a handler
					// exception is caught here, so it is logged and does not cause a refetch.
					if (ConfigChangeEvent != null)
					{
						lock (sCache)
						{
							try
							{
								ConfigChangeEvent?.Invoke();
							}
							catch (Exception ex)
							{
								LogHelper.Warn(TAG, "ConfigChangeEvent", ex);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Warn(TAG, "GetNetClientConfig", ex);
				if (index < 3)
				{
					Thread.Sleep(500);
					GetNetClientConfig(index + 1);
				}
			}
		}

		/// <summary>
		/// Holds the whole server reply with "ret" and "data", not just the data section; null
		/// until a fetch is accepted or the saved file is read.
		/// </summary>
		private static JObject sClientConfig;

		/// <summary>
		/// The file is read only while nothing is in memory. A decryption or parse failure is
		/// logged and leaves the field null, so the file is tried again on the next call; null is
		/// returned when there is no config or it has no "data" object.
		/// </summary>
		private static JObject GetClientConfig()
		{
			if (sClientConfig == null && File.Exists(FilePathConfig.ClientConfigFilePath))
			{
				try
				{
					sClientConfig = JsonConvert.DeserializeObject(AESDecryptString(FileHelpers.GetFileToString(FilePathConfig.ClientConfigFilePath))) as JObject;
				}
				catch (Exception ex)
				{
					LogHelper.Warn(TAG, "GetClientConfig", ex);
				}
			}
			return sClientConfig?.Value<JObject>("data");
		}

		/// <summary>
		/// Country comes from the proxy JSON's "country", upper-cased, or "CN" when that JSON or
		/// field is missing. Order: exact match, then "GG", then the first suitable key. Example:
		/// "de" becomes "DE"; with keys {"CN","US"} and neither "DE" nor "GG", "CN" is skipped and
		/// "US" is chosen.
		/// </summary>
		public static string GetCdnConfigInfo(string jsonProxy, out JObject cdnInfo)
		{
			JObject config = GetClientConfig();
			cdnInfo = null;
			if (config != null)
			{
				try
				{
					IDictionary<string, JObject> dicts = config.Value<JObject>("cdn_info").ToObject<IDictionary<string, JObject>>();
					string country = ((JsonConvert.DeserializeObject(jsonProxy) as JObject)?.Value<string>("country")?.ToUpper()) ?? "CN";
					if (dicts.ContainsKey(country))
					{
						cdnInfo = dicts[country];
					}
					else if (dicts.ContainsKey("GG"))
					{
						cdnInfo = dicts["GG"];
					}
					else
					{
						foreach (string key in dicts.Keys)
						{
							// For country "CN" the first key of any name is taken; for any other
							// country, keys equal to "CN" are passed over, so a map holding only
							// "CN" yields nothing.
							if ("CN".Equals(country) || !"CN".Equals(key))
							{
								cdnInfo = dicts[key];
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					LogHelper.Warn(TAG, "GetCdnConfigInfo", ex);
				}
			}
			// The empty object makes both the out value and the result non-null on every path,
			// giving "{}" when nothing matched or parsing failed.
			if (cdnInfo == null)
			{
				cdnInfo = new JObject();
			}
			return cdnInfo.ToString(Formatting.None, Array.Empty<JsonConverter>());
		}

		/// <summary>
		/// Looks up data.builtin_plugin[name]; null when the config, the section or the name is
		/// missing.
		/// </summary>
		public static string GetBuiltinPluginUpdateUrl(string name)
		{
			string result = null;
			if (GetClientConfig() != null)
			{
				try
				{
					return GetClientConfig().Value<JObject>("builtin_plugin")?.Value<string>(name);
				}
				catch (Exception ex)
				{
					LogHelper.Warn(TAG, "GetBuiltinPluginUpdateUrl", ex);
				}
			}
			return result;
		}

		/// <summary>
		/// Only the string "1" counts as disabled. A missing config keeps "0", and a missing
		/// section or name gives null; both return false.
		/// </summary>
		public static bool IsBuiltinPluginDisabled(string name)
		{
			string result = "0";
			if (GetClientConfig() != null)
			{
				try
				{
					result = GetClientConfig().Value<JObject>("builtin_plugin_disabled")?.Value<string>(name);
				}
				catch (Exception ex)
				{
					LogHelper.Warn(TAG, "IsBuiltinPluginDisabled", ex);
				}
			}
			return result == "1";
		}

		public static JArray FavoriteReferralLinks
		{
			get
			{
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JArray>("collection_info");
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "FavoriteReferralLinks", ex);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Returns the raw string of data.chrome_config.browser_run_model, or "2" when the key or
		/// section is missing.
		/// </summary>
		public static string BrowserRunModel
		{
			get
			{
				string result = "2";
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("browser_run_model") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "BrowserRunModel", ex);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// The chrome_config flags below share one pattern: the value is read as a string and only
		/// "1" means true, while the starting value decides a missing key. Here it starts at "1",
		/// so an absent key reads as enabled.
		/// </summary>
		public static bool IsCollectionXHRDataEnabled
		{
			get
			{
				string result = "1";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("is_collection_xhr_data_enabled") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsCollectionXHRDataEnabled", ex);
					}
				}
				return result == "1";
			}
		}

		/// <summary>
		/// Starts at "0", so an absent key or section reads as false.
		/// </summary>
		public static bool IsDisableWebGLFinger
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("disable-webGL-finger") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsDisableWebGLFinger", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsDisableCanvasFinger
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("disable-canvas-finger") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsDisableCanvasFinger", ex);
					}
				}
				return result == "1";
			}
		}

		/// <summary>
		/// Defaults differ between flags; this one starts at "1", so clients whose config lacks the
		/// key get true.
		/// </summary>
		public static bool IsDisableFontFinger
		{
			get
			{
				string result = "1";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("disable-font-finger") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsDisableFontFinger", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsDisableWebgl
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("disable-webgl") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsDisableWebgl", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsDisablePopupBlockin
		{
			get
			{
				// Also starts at "1", so it is true unless the server sends another value.
				string result = "1";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("disable-popup-blocking") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsDisablePopupBlockin", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsForceDisableHardwareAcceleration
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("force_disable_hardware_acceleration") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsForceDisableHardwareAcceleration", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsWatermarkWithMachineId
		{
			get
			{
				string result = "1";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("is_watermark_with_machine_id") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsWatermarkWithMachineId", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsPCDisplayModelEnabled
		{
			get
			{
				string result = "1";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("is_pc_display_model_enabled") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsPCDisplayModelEnabled", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsShowSwitchPCDisplayModelMenu
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("is_show_switch_pc_display_model_menu") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsPCDisplayModelEnabled", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsConfusionWebglHardwareInfo
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("confusion_webgl_hardware_info") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsConfusionWebglRenderer", ex);
					}
				}
				return result == "1";
			}
		}

		public static bool IsConfusionGeoPosition
		{
			get
			{
				string result = "0";
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("confusion_geo_position") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "IsConfusionGeoPosition", ex);
					}
				}
				return result == "1";
			}
		}

		/// <summary>
		/// Returns data.chrome_config.hkj_password_key, or the built-in string when the key or
		/// section is missing.
		/// </summary>
		public static string HKJPasswordPre
		{
			get
			{
				string result = "PASSWORD_KEY_PLACEHOLDER";
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("hkj_password_key") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "HKJPasswordPre", ex);
					}
				}
				return result;
			}
		}

		public static int MinPublicIpRoundtripTime
		{
			get
			{
				int result = 10;
				if (GetClientConfig() != null)
				{
					try
					{
						// Reading as int? turns a missing key into null so the ?? default of 10
						// applies.
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<int?>("Min_Public_Ip_Roundtrip_Time") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "MinPublicIpRoundtripTime", ex);
					}
				}
				return result;
			}
		}

		public static bool HttpDNSEnabled
		{
			get
			{
				// Starts as null rather than "0", so it is true only when the server sends "1".
				string result = null;
				if (GetClientConfig() != null)
				{
					try
					{
						result = GetClientConfig().Value<JObject>("chrome_config")?.Value<string>("http_dns_enabled");
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "HttpDNSEnabled", ex);
					}
				}
				return result == "1";
			}
		}

		public static string NewTabUrl
		{
			// Goes through GetStringValue, so the first value read, or the default, is memoized
			// until Init(true) clears the cache.
			get { return GetStringValue("url_info", "home_url", "https://portal.example"); }
		}

		public static string OfficialSiteUrl
		{
			get { return GetStringValue("url_info", "official_website", "https://www.example/"); }
		}

		public static string AnalysisAppKey
		{
			get { return GetStringValue("statistics_analysis", "app_key", "ANALYTICS_APP_KEY_PLACEHOLDER"); }
		}

		public static string AnalysisServerUrl
		{
			get { return GetStringValue("statistics_analysis", "server_url", "http://analytics.example"); }
		}

		public static string AnalysisHttpRequest
		{
			get { return GetStringValue("statistics_analysis", "is_collect_http_request", "0"); }
		}

		public static string AnalysisException
		{
			get { return GetStringValue("statistics_analysis", "is_collect_exception", "1"); }
		}

		public static int HeartBeatTimeOut
		{
			get
			{
				// Default 180000; a missing key or section falls back to it through int? and ??.
				int result = 180000;
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<int?>("heart_beat_time_out") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "HeartBeatTimeOut", ex);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Fixed at 5000 and never read from the config.
		/// </summary>
		public static int HeartBeatCheck
		{
			get
			{
				return 5000;
			}
		}

        public static int HeartBeatSpan
		{
			get
			{
				// Uses 0 when the config or the chrome_config section is missing or reading
				// throws.
				int result = 0;
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<int>("heart_beat_span") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "HeartBeatSpan", ex);
					}
				}
				return result;
			}
		}

        public static int StoreApiHeartbeatSpan
		{
			get
			{
				// Default 600000, applied through int? when the key is missing.
				int result = 600000;
				if (GetClientConfig() != null)
				{
					try
					{
						return GetClientConfig().Value<JObject>("chrome_config")?.Value<int?>("store_api_heartbeat_span") ?? result;
					}
					catch (Exception ex)
					{
						LogHelper.Warn(TAG, "StoreApiHeartbeatSpan", ex);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Cache keys join the two names with "_", e.g. "url_info" and "home_url" give
		/// "url_info_home_url". Defaults are memoized too, so a later reply is not seen until
		/// Init(true) clears the cache. An empty string counts as missing. The lock is released
		/// between lookup and store, so two threads can both compute a value and the last write
		/// wins.
		/// </summary>
		private static string GetStringValue(string pKey, string vKey, string defaultV)
		{
			string key = pKey + "_" + vKey;
			lock (sCache)
			{
				if (sCache.ContainsKey(key))
					return sCache[key];
			}
			if (GetClientConfig() != null)
			{
				try
				{
					string result = GetClientConfig().Value<JObject>(pKey)?.Value<string>(vKey);
					if (!string.IsNullOrEmpty(result))
					{
						lock (sCache)
						{
							sCache[key] = result;
						}
						return result;
					}
				}
				catch (Exception ex)
				{
					LogHelper.Warn(TAG, "GetStringValue pKey=" + pKey + " vKey=" + vKey, ex);
				}
			}
			lock (sCache)
			{
				sCache[key] = defaultV;
			}
			return defaultV;
		}

		private static string AESDecryptString(string data)
		{
			// Encryption and decryption must use identical arguments; otherwise the saved file
			// fails to decrypt, which GetClientConfig logs and treats as having no config.
			return SecurityHelper.AESDecryptString(data, TAG + TAG, 1, 3);
		}

		private static string AESEncryptString(string data)
		{
			return SecurityHelper.AESEncryptString(data, TAG + TAG, 1, 3);
		}

		/// <summary>
		/// Memo for GetStringValue and the lock object for both the cache and the event; being
		/// readonly, the lock target never changes.
		/// </summary>
		private static readonly Dictionary<string, string> sCache = new Dictionary<string, string>();
	}
}
