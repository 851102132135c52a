/*
 * Plays Unity Ads videos and pays each reward through a callback into the requesting screen's
 * script. Start picks the VIP or normal game ID from Main_Vip and initializes the SDK. Each
 * ViewViedeo method shows an ad when one is ready, and otherwise re-initializes so a later call
 * can succeed. All five methods share ADS_ACTIVE, so only one ad plays at a time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class UnityAds_Cymelix_DALTERIO : MonoBehaviour {
    public static UnityAds_Cymelix_DALTERIO instance;

    [HideInInspector]
    public string AD_ID;
    [HideInInspector]
    public bool ADS_ACTIVE = true;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        ADS_ACTIVE = true;
        if (Main_Vip.instance.Vip)
            AD_ID = Main_Vip.instance.UNITYADS_VIP;
        else
            AD_ID = Main_Vip.instance.UNITYADS_N;
        // The second argument turns test mode off.
        Advertisement.Initialize(AD_ID, false);

    }
    public void ViewViedeo_Weapon()
    {
        if (Advertisement.IsReady()) // 광고가 준비 된다면 보여주게 해주는 준비
        {
            if (ADS_ACTIVE)
            {
                ADS_ACTIVE = false;
                // Show an ad
                ShowOptions so = new ShowOptions();
                so.resultCallback = result => {
                    // Only the Finished result pays out. A skipped or failed ad just re-enables
                    // showing.
                    if (result.ToString() == "Finished")
                    {
                        // Weapon reward, paid to the item shop.
                        ItemShop_Script.instance.ViewViedeo_wp_end();
                    }
                    ADS_ACTIVE = true;
                }; // 일루 옵션이 들어감
                // A null placement uses the default placement.
                Advertisement.Show(null, so);
            }

        }
        else
        {
            // Nothing is shown on this call; the player must try again after initialization.
            Advertisement.Initialize(AD_ID, false);
        }
    }

    public void ViewViedeo_Shop_Gem()
    {
        if (Advertisement.IsReady()) // 광고가 준비 된다면 보여주게 해주는 준비
        {
            if (ADS_ACTIVE)
            {
                ADS_ACTIVE = false;
                // Show an ad
                ShowOptions so = new ShowOptions();
                so.resultCallback = result =>
                {
                    if (result.ToString() == "Finished")
                    {
                        // Same flow as the weapon video; the gem reward goes to the shop.
                        Shop_Script.instance.ViewViedeo_gem_end();
                    }
                    ADS_ACTIVE = true;
                }; // 일루 옵션이 들어감
                Advertisement.Show(null, so);
            }

        }
        else
        {
            Advertisement.Initialize(AD_ID, false);
        }
    }

    public void ViewViedeo_Lobby_Gem()
    {
        if (Advertisement.IsReady()) // 광고가 준비 된다면 보여주게 해주는 준비
        {
            if (ADS_ACTIVE)
            {
                ADS_ACTIVE = false;
                // Show an ad
                ShowOptions so = new ShowOptions();
                so.resultCallback = result =>
                {
                    if (result.ToString() == "Finished")
                    {
                        // Lobby gem reward; this also starts the lobby cooldown in
                        // UnityAds_InLobby.
                        UnityAds_InLobby.instance.View_Video_InLobby_end();
                    }
                    ADS_ACTIVE = true;
                }; // 일루 옵션이 들어감
                Advertisement.Show(null, so);
            }

        }
        else
        {
            Advertisement.Initialize(AD_ID, false);
        }
    }

    public void ViewViedeo_Reward_3x()
    {
        if (Advertisement.IsReady()) // 광고가 준비 된다면 보여주게 해주는 준비
        {
            if (ADS_ACTIVE)
            {
                ADS_ACTIVE = false;
                // Show an ad
                ShowOptions so = new ShowOptions();
                so.resultCallback = result =>
                {
                    if (result.ToString() == "Finished")
                    {
                        // Triple-reward result, paid to GameScript.
                        GameScript.instance.reward3x_end();
                    }
                    ADS_ACTIVE = true;
                }; // 일루 옵션이 들어감
                Advertisement.Show(null, so);
            }

        }
        else
        {
            Advertisement.Initialize(AD_ID, false);
        }
    }

    public void ViewViedeo_Artipact()
    {
        if (Advertisement.IsReady()) // 광고가 준비 된다면 보여주게 해주는 준비
        {
            if (ADS_ACTIVE)
            {
                ADS_ACTIVE = false;
                // Show an ad
                ShowOptions so = new ShowOptions();
                so.resultCallback = result =>
                {
                    if (result.ToString() == "Finished")
                    {
                        // Silver purchase reward, paid to Artipact_Shop.
                        Artipact_Shop.instance.Buy_Silver_Video_end();
                    }
                    ADS_ACTIVE = true;
                }; // 일루 옵션이 들어감
                Advertisement.Show(null, so);
            }

        }
        else
        {
            Advertisement.Initialize(AD_ID, false);
        }
    }
}
