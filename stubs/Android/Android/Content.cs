// Stand-in for the Android classes the bindings name: Context, Intent, Service and the binder.
using System;
using Android.Runtime;

namespace Android
{
}

namespace Android.Views
{
    [Register ("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View (Android.Content.Context context) { Context = context; }
        protected View (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public Android.Content.Context Context { get; }
    }
}

namespace Android.Widget
{
    [Register ("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : Android.Views.View
    {
        public TextView (Android.Content.Context context) : base (context) { }
        public virtual string Text { get; set; }
    }
}

namespace Android.Provider
{
    [Register ("android/provider/Settings", DoNotGenerateAcw = true)]
    public class Settings : Java.Lang.Object
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }
}

namespace Android.OS
{
    [Register ("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : IJavaObject { }

    [Register ("android/os/IBinder", DoNotGenerateAcw = true)]
    internal sealed class IBinderInvoker : Java.Lang.Object, IBinder
    {
        public IBinderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Android.Content
{
    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context () { }
        protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/Context", DoNotGenerateAcw = true)]
    internal sealed class ContextInvoker : Context
    {
        public ContextInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper () { }
        protected ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public Intent () { }
        public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }

    [Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
    public interface ISharedPreferences : IJavaObject { }

    [Register ("android/content/SharedPreferences", DoNotGenerateAcw = true)]
    internal sealed class ISharedPreferencesInvoker : Java.Lang.Object, ISharedPreferences
    {
        public ISharedPreferencesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Android.App
{
    [Register ("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : Android.Content.ContextWrapper
    {
        protected Service () { }
        protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
        public abstract Android.OS.IBinder OnBind (Android.Content.Intent intent);
    }
}
