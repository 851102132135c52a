/*
 * Controls AdMob interstitial and bottom-banner ads through Prime31's AdMobAndroid. Ads are
 * skipped for VIP builds, when the "ad" PlayerPrefs value is nonzero, or when gameData.INAPP[4] is
 * nonzero. Start publishes the instance, blocks banners on "LGE" devices and preloads an
 * interstitial. Small per-scene scripts call MakeBanner, HideBanner or OutBanner from their own
 * Start.
 */
using UnityEngine;
using Prime31;

public class FullAD_InGame_DALTERIO : MonoBehaviour {
    public static FullAD_InGame_DALTERIO instance;
    public string InterstitalADMOB;
    public string InterstitalADMOB_ios;
    public string BannerAdmob;
    public string BannerAdmob_IOS;
    public bool Banner_Disable= false;

    public string String_Device_Name;
    public string String_Full;

    void Check_Device()
    {
        String_Full = SystemInfo.deviceModel;
        // The first three characters of the model string are taken as the manufacturer prefix
        // checked below.
        String_Device_Name = String_Full.Substring(0, 3);

        if (String_Device_Name == "LGE")
        {
            Banner_Disable = true;
        }
    }

    void Start()
    {
        instance = this;

        Check_Device();
        Request_Ads();
    }
    public void Request_Ads()
    {
        // A load is requested only when none is ready, so repeated calls don't stack requests.
        // This check uses only the VIP flag.
        if ((!Main_Vip.instance.Vip))
            if (AdMobAndroid.isInterstitialReady() == false)
                AdMobAndroid.requestInterstitial(InterstitalADMOB);
    }

    public void View_Ads()
    {
        if (!Main_Vip.instance.Vip)
            if (AdMobAndroid.isInterstitialReady() == true)
            {
                // If the ad is ready but either flag is set, nothing is shown and the loaded ad
                // stays ready.
                if (PlayerPrefs.GetInt("ad") == 0 && Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
                    AdMobAndroid.displayInterstitial();
                //전면광고 출력시
            }
            else
            {
                // When no ad is ready, a load starts so a later call can display it.
                Request_Ads();
            }
    }

    public void HideBanner()
    {
        AdMobAndroid.hideBanner(true);
    }

    public void OutBanner()
    {
        // Showing the banner again is gated on INAPP[4] only.
        if(Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        AdMobAndroid.hideBanner(false);
    }

    public void MakeBanner()
    {
        if (!Main_Vip.instance.Vip)
        {
            if (Banner_Disable == false)
            {
                if (PlayerPrefs.GetInt("ad") == 0 && Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
                {
                    // banner_type 0, or an unset value, gives the fixed 320x50 size. Any other
                    // value gives a smart banner.
                    if (PlayerPrefs.GetInt("banner_type") == 0)
                        AdMobAndroid.createBanner(BannerAdmob, AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);
                    else
                        AdMobAndroid.createBanner(BannerAdmob, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
                }
            }
        }
    }
}
