/*
 * Runs a potion shop panel. ReceiveData copies the potion count and upgrade levels 0 and 1 from
 * saved data, derives prices and per-level values through DataBaseScript, then redraws the labels
 * and buttons. It runs only at Start and after each successful purchase, not every frame.
 * Potion_Buy spends a fixed 40 gold per potion while the count is under potion_u1_value. Each
 * purchase loads, changes and saves the data, then calls ReceiveData so the cached fields match
 * it.
 */
using UnityEngine;

public class Potion_Shop : MonoBehaviour {

    public int MaxUpgradeLv_Potion;

    /// <summary>
    /// Filled by ReceiveData. Check_Btn_Sprite and the purchase methods read them.
    /// </summary>
    int Price_Potion;
	int Price_P_UP1;
	int Price_P_UP2;

    int potion_num;
    int potion_u1_lv;
    int potion_u2_lv;

    // tier
    int potion_u1_value;
    int potion_u2_value;

    public UILabel Label_Potion_Num;
    public UILabel Label_Potion_U1_Num;
    public UILabel Label_Potion_U2_Num;

    public UILabel Label_Potion_Price;
    public UILabel Label_Potion_U1_Price;
    public UILabel Label_Potion_U2_Price;

    public UILabel Label_Potion_U1_TEXT;
    public UILabel Label_Potion_U2_TEXT;

    public GameObject BTN_POTIONBUY;
    public GameObject BTN_POTIONFULL;
    public GameObject BTN_POTIONUP1;
    public GameObject BTN_POTIONUP1_MAX;
    public GameObject BTN_POTIONUP2;
    public GameObject BTN_POTIONUP2_MAX;



    public UISprite Sprite_Btn_P_Buy;
    public UISprite Sprite_Btn_U_1;
    public UISprite Sprite_Btn_U_2;


    /// <summary>
    /// Only fades a button to 0.3 when gold is below its price. The buttons still receive clicks.
    /// </summary>
    void Check_Btn_Sprite()
    {
        if (DataManager.Instance.gameData.gold >= Price_Potion)
        {            
            Sprite_Btn_P_Buy.alpha = 1;
        }
        else
        {
            Sprite_Btn_P_Buy.alpha = .3f;
        }

        if (DataManager.Instance.gameData.gold >= Price_P_UP1)
        {            
            Sprite_Btn_U_1.alpha = 1;
        }
        else
        {
            Sprite_Btn_U_1.alpha = .3f;
        }

        if (DataManager.Instance.gameData.gold >= Price_P_UP2)
        {            
            Sprite_Btn_U_2.alpha = 1;
        }
        else
        {
            Sprite_Btn_U_2.alpha = .3f;
        }
    }

	// Use this for initialization
	void Start () {

		Price_Potion = 0;
		Price_P_UP1 = 0;
		Price_P_UP2 = 0;

		ReceiveData() ;

	}
	

	void ReceiveData () {
		potion_num = DataManager.Instance.gameData.player_potion;
		potion_u1_lv = DataManager.Instance.gameData.UpgradeLv[0];
		potion_u2_lv = DataManager.Instance.gameData.UpgradeLv[1];

		// A fixed potion price that, unlike the upgrade prices, isn't looked up by level.
		Price_Potion = 40;
		Price_P_UP1 = DataBaseScript.instance.PlayerUpgradePriceGet( 0,potion_u1_lv );
		Price_P_UP2 = DataBaseScript.instance.PlayerUpgradePriceGet( 1,potion_u2_lv);

		// Values are looked up by upgrade index and current level, the same way as the prices
		// above.
		potion_u1_value = DataBaseScript.instance.PlayerUpgradeGet(0,potion_u1_lv);
		potion_u2_value = DataBaseScript.instance.PlayerUpgradeGet(1,potion_u2_lv);



		// Both calls read the fields set above, so they must come after them.
		SETUI_PS();
        Check_Btn_Sprite();
        



    }
	void SETUI_PS () {
		Label_Potion_Num.text = "" + potion_num;
		Label_Potion_U1_Num.text = "LV." + potion_u1_lv;
		Label_Potion_U2_Num.text = "LV." + potion_u2_lv;


		Label_Potion_Price.text = "" + Price_Potion;
		Label_Potion_U1_Price.text = "" + Price_P_UP1;
		Label_Potion_U2_Price.text = "" + Price_P_UP2;


		Label_Potion_U1_TEXT.text = DataTableManager.Instance.GetLanguageData(202)  +  " ("+potion_u1_value +")";
		// With a value of 50, this reads "50 HP " followed by language entry 32.
		Label_Potion_U2_TEXT.text = "" + potion_u2_value + " HP " + DataTableManager.Instance.GetLanguageData(32) ;



		// With a cap of 5, holding 5 potions shows the full button instead of the buy button.
		if (potion_num < potion_u1_value)
		{
			BTN_POTIONBUY.SetActive (true);
			BTN_POTIONFULL.SetActive (false);
		}
		else {
			BTN_POTIONBUY.SetActive (false);
			BTN_POTIONFULL.SetActive (true);
		}


		// At MaxUpgradeLv_Potion or above, the maxed button replaces the upgrade button.
		if (potion_u1_lv < MaxUpgradeLv_Potion )
		{
			BTN_POTIONUP1.SetActive (true);
			BTN_POTIONUP1_MAX.SetActive (false);
		}
		else {
			BTN_POTIONUP1.SetActive (false);
			BTN_POTIONUP1_MAX.SetActive (true);
		}

		if (potion_u2_lv < MaxUpgradeLv_Potion )
		{
			BTN_POTIONUP2.SetActive (true);
			BTN_POTIONUP2_MAX.SetActive (false);
		}
		else {
			BTN_POTIONUP2.SetActive (false);
			BTN_POTIONUP2_MAX.SetActive (true);
		}

	}

	void Potion_Buy () {
        DataManager.Instance.LoadData();
        // Gold is checked against the freshly loaded value. potion_num comes from the last
        // ReceiveData.
        if (DataManager.Instance.gameData.gold >= Price_Potion && potion_num < potion_u1_value)
        {
			DataManager.Instance.gameData.gold -= Price_Potion;
			DataManager.Instance.gameData.player_potion ++;
			DataManager.Instance.SaveData();

			// Refreshes the count, the prices, the cap, the labels and the fades after the save.
			ReceiveData();


			EffectManager.instance.AudioPlay(1);

			string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(291);
			EffectManager.instance.SystemMessage(Sys_Print, 7);
		}

    }


    void Potion_Upgrade1 () {
        DataManager.Instance.LoadData();
        // Gold is the only purchase condition here. The level limit shows only through the button
        // swap in SETUI_PS.
        if (DataManager.Instance.gameData.gold >= Price_P_UP1)
        {
			DataManager.Instance.gameData.gold -= Price_P_UP1;
			DataManager.Instance.gameData.UpgradeLv[0] ++;
			DataManager.Instance.SaveData();

			ReceiveData();


			EffectManager.instance.AudioPlay(1);

			// Upgrades show entry 287, while a potion purchase shows entry 291.
			string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(287);
			EffectManager.instance.SystemMessage(Sys_Print, 7);
		}
    }

	void Potion_Upgrade2 () {
        DataManager.Instance.LoadData();
        if (DataManager.Instance.gameData.gold >= Price_P_UP2)
        {
			DataManager.Instance.gameData.gold -= Price_P_UP2;
			DataManager.Instance.gameData.UpgradeLv[1] ++;
			DataManager.Instance.SaveData();
			// Same flow as Potion_Upgrade1, applied to UpgradeLv[1].
			ReceiveData();

			EffectManager.instance.AudioPlay (1);
			string Sys_Print = "" + DataTableManager.Instance.GetLanguageData (287);
			EffectManager.instance.SystemMessage (Sys_Print, 7);
		}
    }
}
