/*
 * Holds three helpers in static properties that are set together by Init; until Init runs each one
 * reads as null, and a later call replaces all three.
 */
using SuperBrowserCommonShared.Helpers;
using SuperBrowserCommonShared.Model;
using Xamarin.Essentials;

namespace SuperBrowserShared.Native
{
	public class NativeIMP
	{
		public static IAutoUpdaterModel UpdaterHelper { get; private set; }
		public static IStatisticsAnalysisModel AnalysisHelper { get; private set; }
		public static ICookiesModel CookiesHelpers { get; private set; }
		public static void Init(
            IAutoUpdaterModel updaterHelper,
            IStatisticsAnalysisModel analysisHelper,
            ICookiesModel cookiesHelpers)
		{
			UpdaterHelper = updaterHelper;
			AnalysisHelper = analysisHelper;
            CookiesHelpers = cookiesHelpers;
        }
	}

}
