// Stand-in for Xamarin.Android's AndroidEnvironment: an exception that would leave managed code
// for Java (here: one a main-thread action throws) goes to UnhandledExceptionRaiser first; a
// handler that marks it handled keeps the app alive.
using System;

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs (Exception exception) { Exception = exception; }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>True when a handler took the exception.</summary>
        internal static bool Raise (Exception exception)
        {
            var raiser = UnhandledExceptionRaiser;
            if (raiser == null)
                return false;
            var args = new RaiseThrowableEventArgs (exception);
            foreach (EventHandler<RaiseThrowableEventArgs> handler in raiser.GetInvocationList ()) {
                handler (null, args);
                if (args.Handled)
                    return true;
            }
            return false;
        }
    }

    /// <summary>Marks a parameter or result that Xamarin turned from a Java int into an enum.</summary>
    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
