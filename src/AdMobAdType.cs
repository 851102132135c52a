/// <summary>
/// Enumerates four ad formats, each pinned to an explicit integer from zero to three.
/// </summary>
public enum AdMobAdType
{
	Banner = 0,
	Interstitial = 1,
	RewardedVideo = 2,
	NativeAd = 3
}
