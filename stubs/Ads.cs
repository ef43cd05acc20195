// Stand-ins for Unity Ads and the AdMob plug-in: no ad network is reached, a shown ad is printed.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool IsReady(string placementId = null) { return true; }
		public static void Show(string placementId = null) { Console.WriteLine("Ad shown: " + (placementId ?? "default")); }
	}
}

namespace admob {
	public class AdmobEvent {
		public const string onAdLoaded = "onAdLoaded";
	}

	public class Admob {
		static readonly Admob instance = new();
		public event Action<string, string> interstitialEventHandler;
		public static Admob Instance() { return instance; }
		public void showInterstitial() { Console.WriteLine("AdMob interstitial shown"); }
		public void initAdmob(string bannerID, string interstitialID) { interstitialEventHandler?.Invoke(AdmobEvent.onAdLoaded, interstitialID); }
	}
}
