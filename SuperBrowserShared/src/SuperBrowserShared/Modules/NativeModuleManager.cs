/*
 * Init fills a map of five modules keyed by their Name and adds one BackgroundObserver to the
 * plugin channel, and Dispose removes the observer and empties the map. When a message arrives,
 * the observer finds the module named by the message's module field. It then finds that module's
 * [NativeMethod] method named by the action field, binds the args array to its parameters by
 * reflection and invokes it. Each call gets a Promise that wraps the channel's callback, so the
 * method answers with ret 0 and a value or ret -1 and an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using SuperBrowserShared.IPC;

namespace SuperBrowserShared.Modules
{
    /// <summary>
    /// The app's native modules and the "Background" observer of the plugin channel, which takes
    /// the messages no browser's observer handles and calls the module method they name.
    /// </summary>
    public static class NativeModuleManager
    {
        private static readonly string TAG = "NativeModuleManager";
        private static readonly Dictionary<string, BaseNativeModule> sModuleMap = new Dictionary<string, BaseNativeModule>();
        private static BackgroundObserver sBackgroundObserver;

        public static void Init()
        {
            lock (sModuleMap)
            {
                // Clearing first makes a repeated Init replace the modules instead of adding to
                // them; a module whose Name repeats an earlier one overwrites it.
                sModuleMap.Clear();
                foreach (var module in new BaseNativeModule[] { new LogModule(), new SystemInfoModule(), new AuthoModule(), new UserModule(), new SuperBrowser.Model.ShareModule() })
                {
                    sModuleMap[module.Name] = module;
                }
            }
            // The null check keeps a second Init from adding the observer to the channel twice.
            if (sBackgroundObserver == null)
            {
                sBackgroundObserver = new BackgroundObserver();
                PluginWSChannel.AddObserver(sBackgroundObserver);
            }
        }

        public static void Dispose()
        {
            if (sBackgroundObserver != null)
            {
                PluginWSChannel.RemoveObserver(sBackgroundObserver);
                sBackgroundObserver = null;
            }
            lock (sModuleMap)
            {
                sModuleMap.Clear();
            }
        }

        /// <summary>The registered module of that type, or null.</summary>
        public static T GetModule<T>() where T : BaseNativeModule
        {
            lock (sModuleMap)
            {
                // OfType also matches subclasses of T, and the first match in the map's
                // enumeration order wins.
                return sModuleMap.Values.OfType<T>().FirstOrDefault();
            }
        }

        private static BaseNativeModule GetModule(string name)
        {
            lock (sModuleMap)
            {
                return name != null && sModuleMap.TryGetValue(name, out var module) ? module : null;
            }
        }

        private class BackgroundObserver : IPluginWSChannelObserver
        {
            public string BrowserID => "Background";

            /// <summary>False when the message names no module or no [NativeMethod] of it.</summary>
            public bool OnWebIPCMessage(JObject msgInfo, Action<int, JToken> callBack)
            {
                var module = GetModule(msgInfo.Value<string>("module"));
                var action = msgInfo.Value<string>("action");
                // Only public instance methods are searched, so static methods are never found;
                // among overloads with the attribute, the first one returned is used.
                var method = module?.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => m.Name == action && m.GetCustomAttribute<NativeMethodAttribute>() != null);
                if (method == null)
                {
                    return false;
                }
                // The promise is made before the try so that the catch can reject it.
                var promise = new Promise(msgInfo.Value<string>("browserId"), callBack);
                try
                {
                    var args = msgInfo["args"] as JArray ?? new JArray();
                    var parameters = method.GetParameters();
                    var values = new object[parameters.Length];
                    int next = 0;
                    // An IPromise parameter takes no arg. For UserModule.Login(JObject data,
                    // IPromise promise) with args [{...}], data gets args[0] and promise gets this
                    // promise. Surplus args are ignored.
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameters[i].ParameterType == typeof(IPromise))
                        {
                            values[i] = promise;
                        }
                        else if (next < args.Count)
                        {
                            // A value that cannot convert to the parameter's type throws here, and
                            // the catch rejects the call.
                            values[i] = args[next++].ToObject(parameters[i].ParameterType);
                        }
                        else
                        {
                            values[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : null;
                        }
                    }
                    method.Invoke(module, values);
                }
                catch (Exception e)
                {
                    // Reflection wraps the method's own exception in TargetInvocationException;
                    // unwrapping it sends the method's message to the page instead of the
                    // wrapper's.
                    var cause = (e as TargetInvocationException)?.InnerException ?? e;
                    LogHelper.Exception(TAG, module.Name + "." + action, cause, promise.BrowserId);
                    promise.Reject(cause);
                }
                // Returns true once a method is found, whether the call ran or was rejected, so no
                // other handling is needed.
                return true;
            }
        }

        /// <summary>Answers one call on the socket it came from: ret 0 with the value, or ret -1 with {code, message}.</summary>
        private class Promise : IPromise
        {
            private readonly Action<int, JToken> callBack;

            public Promise(string browserId, Action<int, JToken> callBack)
            {
                BrowserId = browserId;
                this.callBack = callBack;
            }

            public string BrowserId { get; }

            public void Resolve(object value)
            {
                // Null resolves as a JSON null; any other value is serialised with
                // JToken.FromObject.
                callBack(0, value == null ? JValue.CreateNull() : JToken.FromObject(value));
            }

            public void Reject(string code, string message)
            {
                callBack(-1, new JObject { ["code"] = code, ["message"] = message });
            }

            public void Reject(string code, Exception exception)
            {
                Reject(code, exception?.Message);
            }

            public void Reject(Exception exception)
            {
                // Code "-1" is used, with the exception's message, or null when no exception is
                // given.
                Reject("-1", exception);
            }
        }
    }
}
