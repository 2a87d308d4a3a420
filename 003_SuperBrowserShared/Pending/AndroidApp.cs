// Placeholder for the app's AndroidApp (src/SuperBrowser/App/AndroidApp.cs) while that file is out of
// the build: the two members the logic folder uses (BrowserManagerModel), with the same constructor.
// The project compiles it only while AndroidApp.cs is out of the build.
using System;
using Android.Runtime;

namespace SuperBrowser.App
{
    public class AndroidApp : Android.App.Application
    {
        public static AndroidApp This { get; private set; }

        /// <summary>Set by the real AndroidApp's OnCreate; null here.</summary>
        public string VersionString { get; private set; }

        protected AndroidApp(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            This = this;
        }
    }
}
