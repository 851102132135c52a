// Stand-in for Prime31's AdMob plugin: no ad is fetched or shown; it keeps the banner and
// interstitial state that the game sets.
using UnityEngine;

public enum AdMobAndroidAd
{
	phone320x50,
	smartBanner
}

public enum AdMobAdPlacement
{
	BottomCenter
}

namespace Prime31
{
	public static class AdMobAndroid
	{
		public static bool bannerCreated;
		public static bool bannerHidden;
		static bool interstitialReady;

		static AdMobAndroid()
		{
			Engine.WorldReset += () => { bannerCreated = false; bannerHidden = false; interstitialReady = false; };
		}

		public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
		{
			bannerCreated = true;
			bannerHidden = false;
			Debug.Log("AdMob: banner " + type);
		}

		public static void hideBanner(bool shouldHide)
		{
			bannerHidden = shouldHide;
			Debug.Log("AdMob: banner " + (shouldHide ? "hidden" : "shown"));
		}

		public static void requestInterstitial(string adUnitId)
		{
			interstitialReady = true;
		}

		public static bool isInterstitialReady()
		{
			return interstitialReady;
		}

		public static void displayInterstitial()
		{
			interstitialReady = false;
			Debug.Log("AdMob: interstitial shown");
		}
	}
}
