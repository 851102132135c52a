/*
 * Runs the lobby free-gem button. The button shows only when DataStream slot 2 is ready. A watched
 * video grants 20 gems and restarts that slot's cooldown.
 */
using UnityEngine;
using Prime31;

public class UnityAds_InLobby : MonoBehaviour 
{
    public static UnityAds_InLobby instance;

    public UILabel Label_GemNum;
    public GameObject FREEGOLDOB;

    private int GiveGem = 20;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        Check_Video_Possible();
    }
    void Check_Video_Possible()
    {
        
        // Shows "+20" with the default GiveGem.
        Label_GemNum.text = "+" + GiveGem;
        // Slot 2 of DataStream_DALTERIO is the lobby free-gem cooldown.
        if (DataStream_DALTERIO.instance.Stream_On[2])
        {
            FREEGOLDOB.SetActive(true);
        }
        else
        {
            FREEGOLDOB.SetActive(false);
        }
    }
	public void View_Ads()
    {
        // When INAPP[4] is nonzero, no video plays and the gems are granted at once.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
        {
            UnityAds_Cymelix_DALTERIO.instance. ViewViedeo_Lobby_Gem();
        }
        else
        {
            View_Video_InLobby_end();
        }
    }

    public void View_Video_InLobby_end()
    {
        Singleton<DataManager>.Instance.gameData.gem += GiveGem;
        Singleton<DataManager>.Instance.SaveData();
        EffectManager.instance.SystemMessage_gem("+" + GiveGem);
        EffectManager.instance.AudioPlay(1);

        DataStream_DALTERIO.instance.Stream_Time[2] = 500f; // 500초 기다려야 이게 풀리게 만들어줌
        // Clearing the flag lets DataStream's Update count slot 2 down. Saving at once keeps the
        // cooldown across a restart.
        DataStream_DALTERIO.instance.Stream_On[2] = false;
        DataStream_DALTERIO.instance.Save_Data_Time();
        FREEGOLDOB.SetActive(false);
    }
}
