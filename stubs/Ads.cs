// Stand-ins for the ad SDKs the scripts call: Heyzap, Google Mobile Ads, StartApp and Unity Ads. No ad
// is served; each call prints one line to the console.
using System;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int flags) {
		Console.WriteLine ("HeyzapAds.start " + publisherId + " " + flags);
	}
}

public static class HZInterstitialAd {
	public static void fetch (string tag) {
		Console.WriteLine ("HZInterstitialAd.fetch " + tag);
	}
	public static void show (string tag) {
		Console.WriteLine ("HZInterstitialAd.show " + tag);
	}
}

public static class GoogleMobileAdsDemoScript {
	public static void ShowBanner () {
		Console.WriteLine ("GoogleMobileAdsDemoScript.ShowBanner");
	}
}

namespace StartApp {

	public static class StartAppWrapper {
		static bool loaded;

		public static void init () {
			Console.WriteLine ("StartAppWrapper.init");
		}
		public static void loadAd () {
			Console.WriteLine ("StartAppWrapper.loadAd");
			loaded = true;
		}
		/// <summary>
		/// Shows the loaded ad, which is then used up.
		/// </summary>
		public static void showAd () {
			Console.WriteLine ("StartAppWrapper.showAd" + (loaded ? "" : " (none loaded)"));
			loaded = false;
		}
		/// <summary>
		/// Shows the loaded ad and returns true; with none loaded, returns false.
		/// </summary>
		public static bool onBackPressed (string gameObjectName) {
			if (!loaded)
				return false;
			showAd ();
			return true;
		}
	}
}

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Initialize (string appId, bool testMode) {
			Console.WriteLine ("Advertisement.Initialize " + appId);
		}
		public static void Show () {
			Console.WriteLine ("Advertisement.Show");
		}
	}
}
