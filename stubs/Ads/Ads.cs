// Stand-ins for the ad SDKs (AdMob's caller, Chartboost, Unity Ads' helper): no ad network is
// reached; each call writes one line naming the ad that a device would show.
using UnityEngine;

public static class AdmobAddsCalling {
	public static void showInterstitail () {
		Debug.Log("AdMob: interstitial shown");
	}
}

public static class UnityAdsHelper {
	public static void ShowAd () {
		Debug.Log("Unity Ads: video ad shown");
	}
}

namespace ChartboostSDK
{
	public enum CBLocation {
		Default
	}

	public static class Chartboost {
		public static void cacheInterstitial (CBLocation location) {
			Debug.Log("Chartboost: interstitial cached at " + location);
		}

		public static void showInterstitial (CBLocation location) {
			Debug.Log("Chartboost: interstitial shown at " + location);
		}
	}
}
