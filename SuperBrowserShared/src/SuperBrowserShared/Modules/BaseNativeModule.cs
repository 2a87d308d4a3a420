using System;

namespace SuperBrowserShared.Modules
{
    /// <summary>
    /// A module the plugin pages call through the plugin channel: a message's module names the
    /// module, its action a [NativeMethod] method of it.
    /// </summary>
    public abstract class BaseNativeModule
    {
        public abstract string Name { get; }
    }

    /// <summary>
    /// Marks a module method the pages may call. Its parameters take the message's args in order,
    /// and an IPromise parameter gets the promise that answers the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NativeMethodAttribute : Attribute
    {
    }
}
