/*
 * Shows and sells two upgrades kept at UpgradeLv[2] and UpgradeLv[3]. Every frame, SetUI reads
 * both levels, gets their prices from DataBaseScript, dims the buttons the player can't afford,
 * and swaps in the maxed buttons at MineUpgradeMaxLv. upgrade_max and upgrade_speed reload data,
 * spend the price SetUI cached on the last frame, raise the level, save, and call
 * MineManager.SetMine.
 */
using UnityEngine;

public class Mine_Shop : MonoBehaviour {

    public int MineUpgradeMaxLv;
    public UILabel Label_MaxLv;
    public UILabel Label_SpeedLv;


    public UILabel Label_Price_Max;
    public UILabel Label_Price_Speed;
    
    public UILabel Label_NowMax;
    public UILabel Label_NowSpeed;
    

    /// <summary>
    /// Prices cached by SetUI and charged by the upgrade methods. They stay 0 until SetUI first
    /// runs.
    /// </summary>
    int Price_Max;
    int Price_Speed;


    public GameObject UI_UPGRADEBTN_MAX;
    public GameObject UI_UPGRADEBTN_MAX_MAX;
    public GameObject UI_UPGRADEBTN_SPEED;
    public GameObject UI_UPGRADEBTN_SPEED_MAX;


    public UISprite Sprite_Btn_Upgrade_1;
    public UISprite Sprite_Btn_Upgrade_2;


	// Use this for initialization
	void Start () {
        Price_Speed = 0;
        Price_Max = 0;

	}


	void SetUI () {

        // Index 2 goes with the max labels and index 3 with the speed labels throughout this
        // class.
        int Upgrade_MaxLv = DataManager.Instance.gameData.UpgradeLv[2];
        int Upgrade_SpeedLv = DataManager.Instance.gameData.UpgradeLv[3];


        Price_Max = DataBaseScript.instance.PlayerUpgradePriceGet(2,Upgrade_MaxLv );
        Price_Speed = DataBaseScript.instance.PlayerUpgradePriceGet(3, Upgrade_SpeedLv);


        Label_MaxLv.text = "LV." + DataManager.Instance.gameData.UpgradeLv[2];
        Label_SpeedLv.text = "LV." + DataManager.Instance.gameData.UpgradeLv[3];

        Label_Price_Max.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Max);
        Label_Price_Speed.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Speed);

        // Unaffordable buttons are only faded to 0.3 alpha. Each upgrade method checks gold again
        // itself.
        if (Price_Max <= Singleton<DataManager>.Instance.gameData.gold)
        {
            Sprite_Btn_Upgrade_1.alpha = 1;
        }
        else
        {
            Sprite_Btn_Upgrade_1.alpha = .3f;
        }
        if (Price_Speed <= Singleton<DataManager>.Instance.gameData.gold)
        {
            Sprite_Btn_Upgrade_2.alpha = 1;
        }
        else
        {
            Sprite_Btn_Upgrade_2.alpha = .3f;
        }
        Label_NowSpeed.text = "" + MineManager.Instance.GetInterval + " /s";
        Label_NowMax.text = "Max : " + MineManager.Instance.MaxGetGem;






        // Uses >= so that a level at or past the limit shows the maxed button. With
        // MineUpgradeMaxLv 10, level 10 already swaps.
        if (DataManager.Instance.gameData.UpgradeLv[2] >= MineUpgradeMaxLv)
        {
            UI_UPGRADEBTN_MAX.SetActive(false);
            UI_UPGRADEBTN_MAX_MAX.SetActive(true);
        }
        else
        {
            UI_UPGRADEBTN_MAX.SetActive(true);
            UI_UPGRADEBTN_MAX_MAX.SetActive(false);
        }
        if (DataManager.Instance.gameData.UpgradeLv[3] >= MineUpgradeMaxLv)
        {
            UI_UPGRADEBTN_SPEED.SetActive(false);
            UI_UPGRADEBTN_SPEED_MAX.SetActive(true);
        }
        else
        {
            UI_UPGRADEBTN_SPEED.SetActive(true);
            UI_UPGRADEBTN_SPEED_MAX.SetActive(false);
        }
    }




    // Update is called once per frame
    void Update () {
        SetUI();
	}

	private void upgrade_speed () {
        // Loads first, so the gold check and the deduction use the stored values before SaveData
        // writes them back.
        DataManager.Instance.LoadData();

        // Price_Speed is the price SetUI worked out for the level it read on the last frame.
        if (DataManager.Instance.gameData.gold >= Price_Speed)
        {
            DataManager.Instance.gameData.gold -= Price_Speed;
            DataManager.Instance.gameData.UpgradeLv[3]++;
            DataManager.Instance.SaveData();
            // Called after SaveData, so the mine is refreshed once the new level is stored.
            MineManager.Instance.SetMine();
            int Ach_Num = DataManager.Instance.gameData.UpgradeLv[3];
            // The achievement fires only when the level becomes exactly 10. Later levels don't
            // fire it again.
            if (Ach_Num == 10 )
            {
                SocialManager.instance.AchieveEnd(13);
            }

            EffectManager.instance.AudioPlay(1);

            // Text entry 287 is the same one upgrade_max and the potion upgrades use. It is shown
            // through SystemMessage with 7.
            string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(287);
            EffectManager.instance.SystemMessage(Sys_Print, 7);
        }

    }

	private void upgrade_max () {
        DataManager.Instance.LoadData();

        if (DataManager.Instance.gameData.gold >= Price_Max)
        {
            DataManager.Instance.gameData.gold -= Price_Max;
            DataManager.Instance.gameData.UpgradeLv[2]++;
            DataManager.Instance.SaveData();
            MineManager.Instance.SetMine();
            // Same pattern as upgrade_speed, with achievement 12 for index 2.
            int Ach_Num = DataManager.Instance.gameData.UpgradeLv[2];
            if (Ach_Num == 10)
            {
                SocialManager.instance.AchieveEnd(12);
            }
            EffectManager.instance.AudioPlay(1);

            string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(287);
            EffectManager.instance.SystemMessage(Sys_Print, 7);
        }


    }

}
