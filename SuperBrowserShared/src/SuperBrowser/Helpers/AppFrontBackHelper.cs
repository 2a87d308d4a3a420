/*
 * Keeps one counter per register call, counting started minus stopped activities. The front
 * callback fires when the count goes from 0 to 1, and the back callback fires when it returns to
 * 0.
 */
using Android.App;
using Android.OS;

namespace SuperBrowser.Helper
{
    /// <summary>
    /// Tells when the app comes to the front (its first activity starts) and goes to the back
    /// (its last started activity stops), from the application's activity lifecycle.
    /// </summary>
    public class AppFrontBackHelper
    {
        public interface OnAppStatusListener
        {
            void onFront();

            void onBack();
        }

        public void register(Application application, OnAppStatusListener listener)
        {
            application.RegisterActivityLifecycleCallbacks(new LifecycleCallbacks(listener));
        }

        class LifecycleCallbacks : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            private readonly OnAppStatusListener listener;
            /// <summary>
            /// Moving to another screen starts the new activity before the old one stops: A open
            /// (1), B starts (2), A stops (1). So switching screens raises neither callback.
            /// </summary>
            private int startedCount;

            public LifecycleCallbacks(OnAppStatusListener listener)
            {
                this.listener = listener;
            }

            public void OnActivityStarted(Activity activity)
            {
                if (startedCount++ == 0)
                {
                    // listener may be null; the count still changes, so later events stay
                    // balanced.
                    listener?.onFront();
                }
            }

            public void OnActivityStopped(Activity activity)
            {
                if (--startedCount == 0)
                {
                    listener?.onBack();
                }
            }

            /// <summary>
            /// The interface requires these lifecycle events, and they are ignored here.
            /// </summary>
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityResumed(Activity activity)
            {
            }

            public void OnActivityPaused(Activity activity)
            {
            }

            public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
            {
            }

            public void OnActivityDestroyed(Activity activity)
            {
            }
        }
    }
}
