/*
 * Sends analytics events through the SensorsData SDK and keeps a shared set of super properties
 * that describe the device, the app and the logged-in account. One static SensorsAnalytics client
 * is created lazily on first access to sa. Init fills the static PropertiesModel under a
 * double-checked lock and registers all of its properties. The login and logout callbacks rewrite
 * the account fields and register them again. Events pass from OnEnterApp, OnExitApp or
 * RecordEvent into Recoder, which picks the distinct id from login state before calling Track.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SensorsData.Analytics;
using SuperBrowser.App;
using SuperBrowserCommonShared.Helpers;
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Config;
using SuperBrowserShared.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Xamarin.Essentials;

namespace SuperBrowser.Helpers
{
    public class SensorsAnalysisModel : IUserObserver
    {
        /// <summary>
        /// One instance is shared by all SensorsAnalysisModel objects and static methods.
        /// RegisterSuperPropperties reflects over it, so every property of PropertiesModel becomes
        /// a super property.
        /// </summary>
        private static PropertiesModel propertiesModel = new PropertiesModel();
        private static bool isInit = false;
        private static object lock_init = new object();
        /// <summary>
        /// Folder under the app data directory that is handed to the consumer as its log path.
        /// </summary>
        private static string logPath = Path.Combine(FilePathConfig.AppDataDir, "consumer");
        private static SensorsData.Analytics.SensorsAnalytics _sa = null;
        private const string TAG = "SensorsAnalysisModel";
        public static SensorsData.Analytics.SensorsAnalytics sa
        {
            // The consumer and client are built on first access only. Failed sends are reported to
            // MyCallback.
            get
            {
                if (_sa != null)
                {
                    return _sa;
                }
                // Sets the static server_url field before the consumer is constructed from it.
                server_url = "http://datasink.example/sa?project=browser";
                IConsumer consumer = new NewClientConsumer(server_url, logPath, 10, 10 * 1000, new MyCallback());
                return _sa ??= new SensorsAnalytics(consumer, true);
            }
        }


        public SensorsAnalysisModel()
        {
            // Init completes before this instance registers as a user observer, so the static
            // properties are filled before login callbacks start reaching it.
            Init();
            UserModel.AddUserObserver(this);
        }

        private static void Init()
        {
            // The unlocked check skips locking once initialized; the second check inside the lock
            // stops two threads from both running the setup.
            if (!isInit)
            {
                lock (lock_init)
                {
                    if (!isInit)
                    {
                        var mainScreen = DeviceDisplay.MainDisplayInfo;
                        // Reads the installed app's VersionName; flags 0 request basic package
                        // info only.
                        string version = SuperBrowser.App.AndroidApp.This.PackageManager.GetPackageInfo(SuperBrowser.App.AndroidApp.This.PackageName, 0).VersionName;
                        var type = Android.OS.Build.Brand;
                        var model = Android.OS.Build.Model;
                        var manufacturer = Android.OS.Build.Manufacturer;
                        // Example: manufacturer "X", brand "Y" and model "Z" give "X Y Z".
                        var mobile = $"{manufacturer} {type} {model}";
                        propertiesModel.syleza_platform = DeviceInfo.Platform.ToString();
                        propertiesModel.syleza_version = version;
                        // Channel, channel type, account type and phone number start null or
                        // empty; OnLogin fills the channel and account fields.
                        propertiesModel.syleza_channel = null;
                        propertiesModel.syleza_channel_type = null;
                        propertiesModel.syleza_account_type = "";
                        propertiesModel.syleza_phone_number = "";
                        propertiesModel.syleza_client_device_id = SysInfoHelper.GetBrowserMachineCode();
                        propertiesModel.syleza_client_type = DeviceInfo.Platform.ToString();
                        propertiesModel.syleza_mobile = mobile;
                        propertiesModel.syleza_os01 = DeviceInfo.Platform.ToString();
                        propertiesModel.syleza_os_version01 = DeviceInfo.VersionString;
                        propertiesModel.syleza_product_name = "superbrowser_pro_mobile";
                        propertiesModel.syleza_product_series = "浏览器业务";
                        propertiesModel.syleza_screen_height01 = Convert.ToInt32(mainScreen.Height);
                        propertiesModel.syleza_screen_width01 = Convert.ToInt32(mainScreen.Width);
                        propertiesModel.system_type = DeviceInfo.Platform.ToString();
                        propertiesModel.syleza_control_source = "superbrowser_pro_mobile";

                        RegisterSuperPropperties(propertiesModel);
                        // isInit is set only after registration succeeds. An exception while
                        // reading device info therefore leaves it false, and the next constructor
                        // call retries.
                        isInit = true;
                    }
                }
            }
        }

        public static void OnEnterApp()
        {
            //记录应用启动
            JObject eventObj = new JObject();
            eventObj["is_login"] = UserModel.IsLogin;
            RecordEvent("superbrowser_mobile_start", eventObj);
            // The start event is flushed at once; OnExitApp records its event without flushing.
            sa.Flush();
        }

        public static void OnExitApp()
        {
            //记录应用关闭
            JObject eventObj = new JObject();
            RecordEvent("superbrowser_mobile_close", eventObj);
        }

        public static void RegisterSuperPropperties(PropertiesModel propertiesModel)
        {
            var dic = new Dictionary<string, object>();
            // Each runtime property of the model's type, including ones still null, is added under
            // its own name; for example, syleza_version maps to the app version string.
            foreach (var pi in propertiesModel.GetType().GetRuntimeProperties())
            {
                dic[pi.Name] = pi.GetValue(propertiesModel);
            }
            sa.RegisterSuperPropperties(dic);
            
        }

        public static string GetSensorSuperProperties()
        {
            // Serializes the shared model with Json.NET, so the output reflects any changes made
            // by login or logout.
            return JsonConvert.SerializeObject(propertiesModel);
        }

        public static void RecordEvent(string key, JObject jObject)
        {
            // Round-trips the JObject through its JSON text to get a mutable dictionary; nested
            // objects and arrays stay as Json.NET tokens.
            var dic = JsonConvert.DeserializeObject<Dictionary<string, object>>(jObject.ToString());
            Recoder(key, dic);
        }
        private static string server_url = string.Empty;
        public static object lockObj = new object();

        private static void Recoder(string key, Dictionary<string, object> properties)
        {
            // Logged-in users are tracked by user id and others by the browser machine code, so
            // one device reports under two ids across a login.
            string distinctId = UserModel.IsLogin ? UserModel.UserId : SysInfoHelper.GetBrowserMachineCode();
            // Add throws ArgumentException if the event object already carried a "$is_login_id"
            // key.
            properties.Add("$is_login_id", UserModel.IsLogin);
            sa.Track(distinctId, key, properties);
        }

        public void OnLogin(JObject result, bool isLocalLogin)
        {
            // result may be null; the null-conditional chain then leaves both channel fields null.
            propertiesModel.syleza_channel_type = result?["promoter_classification"]?.ToString();
            propertiesModel.syleza_channel = result?["promoter_id"]?.ToString();
            var position = result?["position"]?.ToString();
            var is_boss = result?["is_boss"]?.ToString();
            // Account type: is_boss "1" gives the boss label. Otherwise, is_boss "0" with position
            // "0", or position "1", both give the manager label. Position "2" gives the member
            // label, and anything else gives an empty string.
            if (is_boss == "1")
            {
                propertiesModel.syleza_account_type = "BOSS账号";
            }
            else
            {
                if (is_boss == "0" && position == "0")
                {
                    propertiesModel.syleza_account_type = "经理账号";
                }
                else if (position == "1")
                {
                    propertiesModel.syleza_account_type = "经理账号";
                }
                else if (position == "2")
                {
                    propertiesModel.syleza_account_type = "成员账号";
                }
                else
                {
                    propertiesModel.syleza_account_type = "";
                }
            }
            RegisterSuperPropperties(propertiesModel);
            sa.Flush();
        }

        public void OnLogout(string userId, string type, string msg, bool isJumpToLoginPage)
        {
            propertiesModel.syleza_phone_number = "";
            propertiesModel.syleza_account_type = "";
            propertiesModel.syleza_channel_type = "";
            propertiesModel.syleza_channel = "";
            // Clearing isInit makes the next construction of this class run Init again and rebuild
            // the device fields.
            isInit = false;
            RegisterSuperPropperties(propertiesModel);
            sa.Flush();
        }

        public void OnPreLogout(string userId)
        {
        }
    }

    /// <summary>
    /// Receives delivery failures from the analytics consumer and writes the same text to the app
    /// log and the console.
    /// </summary>
    class MyCallback : ICallback
    {
        private const string TAG = "MyCallback";

        public void OnFailed(FailedData failedData)
        {
            // The '$' before each brace is literal text in the interpolated string, so every value
            // appears prefixed by '$'.
            LogHelper.Exception(TAG, "OnFailed", $"errortype:${failedData.errorType}\n message:${failedData.failedMessage} \n data:${failedData.failedData?.ToString()}");
            Console.WriteLine($"errortype:${failedData.errorType}\n message:${failedData.failedMessage} \n data:${failedData.failedData?.ToString()}");
        }
    }
}
