using System.Globalization;

namespace SuperBrowserShared.Modules
{
    /// <summary>What the pages are told of the system: its language and the app's release phase.</summary>
    public class SystemInfoModule : BaseNativeModule
    {
        public override string Name => "SystemInfoModule";

        /// <summary>The two-letter code of the system's language, such as "zh" or "en".</summary>
        public static string GetLanguage()
        {
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        }

        /// <summary>"dev" for a debug build of the app, "prod" for a release build.</summary>
        public static string GetReleasePhaseStr()
        {
#if DEBUG
            return "dev";
#else
            return "prod";
#endif
        }
    }
}
