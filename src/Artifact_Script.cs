/*
 * Drives the artifact screen. A selected equipped slot (Artifact_1_State) and an optional selected
 * bag slot (Artifact_Numb_State, 999 when none) decide which item the detail panel shows and which
 * action buttons appear. Handlers reached through SendMessage change these indices or the saved
 * gameData arrays, then call SetUI or SetUI_Arti to redraw from that data. The bag is a run of 60
 * slots kept packed from the front, and every removal goes through CheckArray_Inventory_Delete,
 * which shifts later slots left. Upgrade, sell and sell-all prices are worked out while the panels
 * are drawn and stored in fields, so the matching handlers pay or charge whatever the last redraw
 * left there.
 */
using UnityEngine;

public class Artifact_Script : MonoBehaviour {

    /// <summary>
    /// Set in Awake; BTN_Artifact reads instance.Artifact_Numb_State through it to tint the
    /// selected bag slot.
    /// </summary>
    public static Artifact_Script instance;

    public GameObject[] UI_ALL;
    /// <summary>
    /// 0 shows the artifact view (UI_ALL[0]) and 1 shows the sell panel (UI_ALL[1]); SetUI does
    /// nothing for any other value.
    /// </summary>
    int Artifact_State;

    /// <summary>
    /// One sprite per equipped slot; SetUI_Arti tints the one at Artifact_1_State green and the
    /// rest white.
    /// </summary>
    public UISprite[] Sprite_TopInven;

    /// <summary>
    /// Selected equipped slot, used as an index into Artifact_Inven, Artifact_Inven_Lv,
    /// Artipact_Equip_Lock and Sprite_TopInven.
    /// </summary>
    public int Artifact_1_State;
    /// <summary>
    /// Current bag page, an index into Ob_UI_Inventory; only that page object is left active.
    /// </summary>
    public int Artifact_Inven_State;

    public GameObject ArtifactTopObejct;
    public GameObject StarObject;
    public UISprite[] Sprite_Flame_Selected;

    public UILabel Label_ItemName;
    public UILabel Label_ItemType;
    public UILabel Label_ItemValue;
    public UILabel Label_ItemPlus;
    public UISprite Sprite_Item;

    public UILabel Label_Text_Inven_State;
    public GameObject[] Ob_UI_Inventory;

    public GameObject Btn_Right;
    public GameObject Btn_Left;

    public UILabel Label_Max_Lv;
    public UISprite Sprite_Upgrade_Artipact_Alpha;

    public GameObject Btn_Equip;
    public GameObject Btn_Sell;
    public GameObject Btn_Upgrade;
    public GameObject Btn_Equiped;

    public GameObject Btn_toUnlock;
    public GameObject Btn_toLock;

    public UILabel Label_UpgradePrice;
    int Price_Upgrade;

    /// <summary>
    /// Selected bag slot (an index into Artifact_Index), or 999 when no bag item is selected and
    /// the equipped slot is shown instead.
    /// </summary>
    public int Artifact_Numb_State;
    /// <summary>
    /// Rarity of the item in the sell panel; sell-all and break-all act on every unlocked bag item
    /// with this rarity.
    /// </summary>
    [HideInInspector]
    public int Select_wp_star = 1;

    public UISprite[] Sprite_Flame_SelectWeapon;
    public UISprite[] Sprite_Sell_Star;
    public UISprite[] Sprite_Sell_Star_All;

    /// <summary>
    /// Item index shown in the detail panel, 0 for an empty slot; SetUI_Arti recomputes it on every
    /// redraw.
    /// </summary>
    public int Selected_New_Artipact_Index;
    public int Selected_New_Artipact_Star;

    public UILabel Label_S_S_All_Numb;
    int Price_Sell_All;
    public UILabel Label_S_S_All_Price;
    /// <summary>
    /// Break-all key totals: element 0 is later added to s_key and element 1 to g_key.
    /// </summary>
    int[] Price_Break_All = new int[2];
    int Sell_All_Numb;

    public UILabel Label_Sell_Name;
    public UILabel Label_Sell_Plus;
    public UISprite Sprite_Sell_Item;
    public UILabel Label_SellPrice;
    int Price_Sell;

    public ParticleSystem FX_UPGRADE;

    /// <summary>
    /// Starts on the artifact view with the first equipped slot, the first page and no bag
    /// selection, then draws it.
    /// </summary>
    void Awake()
    {
        instance = this;
        Artifact_State = 0;
        Artifact_1_State = 0;
        Artifact_Inven_State = 0;
        Artifact_Numb_State = 999;

        SetUI();
    }

    /// <summary>
    /// Shows exactly one of the two panels and fills it; any handler that changes Artifact_State
    /// calls this to apply it.
    /// </summary>
    void SetUI()
    {
        switch (Artifact_State)
        {
            case 0:
                UI_ALL[0].SetActive(true);
                UI_ALL[1].SetActive(false);
                SetUI_Arti();
                break;
            case 1:
                UI_ALL[0].SetActive(false);
                UI_ALL[1].SetActive(true);
                SetUI_Sell();
                break;
        }
    }

    /// <summary>
    /// Fills the sell panel for the selected bag item and precomputes the sell-all and break-all
    /// totals that tosell_end_All and tobreak_All pay out later. It expects Artifact_Numb_State to
    /// hold a bag slot, not 999.
    /// </summary>
    void SetUI_Sell()
    {
        int itemIndex = Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State];
        int itemLv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State];
        Select_wp_star = DataTableManager.Instance.refArtifact[itemIndex].ITEM_RARITY;
        // Stored so that tosell_end pays exactly the price shown here.
        Price_Sell = DataBaseScript.instance.GetPrice_Artipact_Sell(itemIndex, itemLv);

        if (itemIndex != 0)
        {
            Label_Sell_Name.text = "" + DataTableManager.Instance.refArtifact[itemIndex].ITEM_NAME;
        }
        else
        {
            Label_Sell_Name.text = "";
        }
        
        Label_Sell_Plus.text = "+" + itemLv;

        Sprite_Sell_Item.spriteName = "AR" + itemIndex;
		Label_SellPrice.text = "" + Price_Sell ;

		// Totals are reset so that opening the panel again does not add onto the previous sums.
		Price_Sell_All = 0;
        Price_Break_All[0] = 0;
        Price_Break_All[1] = 0;
        Sell_All_Numb = 0 ;

        // Counts every unlocked bag slot of the selected rarity, including the selected item
        // itself. Example: three such items whose break keys are [2,1] give Price_Break_All [6,3]
        // and a count of 3.
        for (int i = 0; i < 60; i++)
        {
            int A_Index = Singleton<DataManager>.Instance.gameData.Artifact_Index[i];
            int A_Lv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[i];

            int Nstar = 1;

            // Slots holding index 0 are empty and are skipped before any table lookup.
            if (A_Index != 0)
            {
                Nstar = DataTableManager.Instance.refArtifact[A_Index].ITEM_RARITY; 

                if (Nstar == Select_wp_star && !Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[i])
                {
                    Price_Sell_All += DataBaseScript.instance.GetPrice_Artipact_Sell(A_Index, A_Lv);
                    Price_Break_All[0] += DataBaseScript.instance.DataGet_Key_Break(Select_wp_star)[0];
                    Price_Break_All[1] += DataBaseScript.instance.DataGet_Key_Break(Select_wp_star)[1];
                    Sell_All_Numb++;
                }
            }
        }

        Sprite_Flame_SelectWeapon[0].color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);
        Sprite_Flame_SelectWeapon[1].color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);

        Label_Sell_Name.color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);

        Label_S_S_All_Numb.color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);
        Label_S_S_All_Numb.text = DataTableManager.Instance.GetLanguageData(320) + " (" + Sell_All_Numb + ")";
        Label_S_S_All_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Sell_All);
        // Fills as many star sprites as the selected rarity.
        SetStar_Sell(Select_wp_star);
    }

    /// <summary>
    /// Redraws the artifact view: equipped-slot highlight, visible bag page, arrows, action
    /// buttons, and the detail panel for the bag selection or else the equipped slot.
    /// </summary>
    void SetUI_Arti()
    {
        Selected_New_Artipact_Index = 0;
        Selected_New_Artipact_Star = 0;

        // DontRequireReceiver means nothing fails if the top object has no SetUI_Artifact handler.
        ArtifactTopObejct.SendMessage("SetUI_Artifact", SendMessageOptions.DontRequireReceiver);

        for (int i = 0; i < Sprite_TopInven.Length; i++)
        {
            Sprite_TopInven[i].color = Color.white ;
        }

        // Artifact_1_State must be a valid index into Sprite_TopInven.
        Sprite_TopInven[Artifact_1_State].color = Color.green;


        for (int i = 0; i < Ob_UI_Inventory.Length; i++)
        {
            Ob_UI_Inventory[i].SetActive(false);
        }

        Ob_UI_Inventory[Artifact_Inven_State].SetActive(true);

        CheckRightLeftBtn();
        CheckButton();

        // The page label is 1-based, so page 0 of 3 pages reads (1/3).
        Label_Text_Inven_State.text = "(" + (Artifact_Inven_State + 1) + "/" + Ob_UI_Inventory.Length + ")";

        // Turned back on here because an empty item hides it further down.
        StarObject.SetActive(true);

		string TYPE_SIGN = string.Empty;

        // A selected bag slot takes precedence; otherwise the item equipped in Artifact_1_State is
        // shown.
        if (Artifact_Numb_State != 999)
        {
            int ItemIndex = Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State];
            int ItemLv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State];

            Selected_New_Artipact_Index = ItemIndex;

            if (ItemIndex != 0)
            {
                // Type 8 values are shown as plain numbers and all other types get a percent sign;
                // an empty slot leaves TYPE_SIGN empty.
                if (DataTableManager.Instance.refArtifact[ItemIndex].ITME_TYPE == 8)
                {
                     TYPE_SIGN = string.Empty ;
                }
                else
                {
                     TYPE_SIGN = "%";
                }
            }

            if (ItemIndex != 0)
            {
                Label_ItemName.text = "" + DataTableManager.Instance.refArtifact[ItemIndex].ITEM_NAME;
                Label_ItemName.color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Sprite_Flame_Selected[0].color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Sprite_Flame_Selected[1].color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Label_ItemType.text = "" + DataBaseScript.instance.GetArtifactData_String(DataTableManager.Instance.refArtifact[ItemIndex].ITME_TYPE); 
                Label_ItemValue.text = "+" + DataBaseScript.instance.GetArtiDataValue(ItemIndex,ItemLv) + TYPE_SIGN;
                Label_ItemPlus.text = "+" + ItemLv;
                StarObject.SendMessage("SetStar", DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                // Stored for toupgrade, which checks and charges this same value.
                Price_Upgrade = DataBaseScript.instance.ArtipactPriceGet(ItemIndex, ItemLv);
                Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Upgrade);
                // Only dims the upgrade graphic to 0.3 alpha when s_key cannot cover the price;
                // whether the button shows is decided in CheckButton.
                if (Price_Upgrade <= Singleton<DataManager>.Instance.gameData.s_key)
                {
                    Sprite_Upgrade_Artipact_Alpha.alpha = 1f ;
                }
                else
                {
                    Sprite_Upgrade_Artipact_Alpha.alpha = 0.3f;
                }
            }
            else
            {
                // An empty slot shows NONE in gray with blank stats and no stars.
                Label_ItemName.text = "NONE" ;
                Label_ItemName.color = Color.gray ;
                Sprite_Flame_Selected[0].color = Color.gray;
                Sprite_Flame_Selected[1].color = Color.gray;
                Label_ItemType.text = "" ;
                Label_ItemValue.text = "";
                Label_ItemPlus.text = "";
                StarObject.SetActive(false);
            }

            // Sprite names follow "AR" plus the item index, so an empty slot uses "AR0".
            Sprite_Item.spriteName = "AR" + ItemIndex; 

        }
        else
        {
            // Equipped-slot branch: same display, reading the Artifact_Inven arrays at
            // Artifact_1_State.
            int ItemIndex = Singleton<DataManager>.Instance.gameData.Artifact_Inven[Artifact_1_State];
            int ItemLv = Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[Artifact_1_State];

            Selected_New_Artipact_Index = ItemIndex;

            if (ItemIndex != 0)
            {
                if (DataTableManager.Instance.refArtifact[ItemIndex].ITME_TYPE == 8)
                {
                    TYPE_SIGN = string.Empty;
                }
                else
                {
                    TYPE_SIGN = "%";
                }
            }

            if (ItemIndex != 0)
            {
                Label_ItemName.text = "" + DataTableManager.Instance.refArtifact[ItemIndex].ITEM_NAME;
                Label_ItemName.color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Sprite_Flame_Selected[0].color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Sprite_Flame_Selected[1].color = DataBaseScript.instance.Get_Color_By_Star(DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Label_ItemType.text = "" + DataBaseScript.instance.GetArtifactData_String(DataTableManager.Instance.refArtifact[ItemIndex].ITME_TYPE); 
                Label_ItemValue.text = "+" + DataBaseScript.instance.GetArtiDataValue(ItemIndex, ItemLv) + TYPE_SIGN ;
                Label_ItemPlus.text = "+" + ItemLv;
                StarObject.SendMessage("SetStar", DataTableManager.Instance.refArtifact[ItemIndex].ITEM_RARITY);
                Price_Upgrade = DataBaseScript.instance.ArtipactPriceGet(ItemIndex, ItemLv);
                Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Upgrade);
                if (Price_Upgrade <= Singleton<DataManager>.Instance.gameData.s_key)
                {
                    Sprite_Upgrade_Artipact_Alpha.alpha = 1f;
                }
                else
                {
                    Sprite_Upgrade_Artipact_Alpha.alpha = 0.3f;
                }
            }
            else
            {
                Label_ItemName.text = "NONE" ;
                Label_ItemName.color = Color.gray ;
                Sprite_Flame_Selected[0].color = Color.gray;
                Sprite_Flame_Selected[1].color = Color.gray;
                Label_ItemType.text = "" ;
                Label_ItemValue.text = "";
                Label_ItemPlus.text = "";
                StarObject.SetActive(false);
            }

            Sprite_Item.spriteName = "AR" + ItemIndex; 
        }

        // The max level shown is taken from the item's rarity.
        if (Selected_New_Artipact_Index != 0)
        {
            Selected_New_Artipact_Star = DataTableManager.Instance.refArtifact[Selected_New_Artipact_Index].ITEM_RARITY;
            int maxLv = DataBaseScript.instance.MAX_LV_ARTIPACT_WITH_STAR(Selected_New_Artipact_Star);
            Label_Max_Lv.text = "MAX LV : " + maxLv;
        }
        else
        {
            Label_Max_Lv.text = "";
        }
    }

    /// <summary>
    /// Picks the action buttons. With no bag selection it offers upgrade and lock for the equipped
    /// item; with a bag selection it adds equip and sell.
    /// </summary>
    void CheckButton()
    {
        if (Artifact_Numb_State == 999)
        {
            Btn_Equip.SetActive(false);
            Btn_Sell.SetActive(false);
            Btn_Equiped.SetActive(true);

            if (Singleton<DataManager>.Instance.gameData.Artifact_Inven[Artifact_1_State] == 0)
            {
                Btn_Upgrade.SetActive(false);
                Btn_toLock.SetActive(false);
                Btn_toUnlock.SetActive(false);
            }
            else
            {
                int i_star = DataTableManager.Instance.refArtifact[Singleton<DataManager>.Instance.gameData.Artifact_Inven[Artifact_1_State]].ITEM_RARITY;
                int i_MAXLv = DataBaseScript.instance.MAX_LV_ARTIPACT_WITH_STAR(i_star);

                // Upgrade appears only below the rarity's max level; toupgrade does not check the
                // cap itself, so hiding this button is what stops it.
                if (Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[Artifact_1_State] < i_MAXLv)
                {
                    Btn_Upgrade.SetActive(true);
                }
                else
                {
                    Btn_Upgrade.SetActive(false);
                }
            
             
                // Exactly one of lock and unlock is shown, the opposite of the current flag.
                if (Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[Artifact_1_State])
                {
                    Btn_toLock.SetActive(false);
                    Btn_toUnlock.SetActive(true);
                }
                else
                {
                    Btn_toLock.SetActive(true);
                    Btn_toUnlock.SetActive(false);
                }
            }




        }
        else
        {

            Btn_Equip.SetActive(true);
            Btn_Sell.SetActive(true);
            Btn_Equiped.SetActive(false);

            if (Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State] == 0)
            {
                Btn_Upgrade.SetActive(false);
            }
            else
            {
                int i_star = DataTableManager.Instance.refArtifact[Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State]].ITEM_RARITY;
                int i_MAXLv = DataBaseScript.instance.MAX_LV_ARTIPACT_WITH_STAR(i_star);

                if (Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State] < i_MAXLv)
                {
                    Btn_Upgrade.SetActive(true);
                }
                else
                {
                    Btn_Upgrade.SetActive(false);
                }
            }


            // A locked bag item also hides Sell, and sell-all and break-all skip locked slots, so
            // a locked item cannot be sold or broken from here.
            if (Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[Artifact_Numb_State])
            {
                Btn_Sell.SetActive(false);
                Btn_toLock.SetActive(false);
                Btn_toUnlock.SetActive(true);
            }
            else
            {
                Btn_Sell.SetActive(true);
                Btn_toLock.SetActive(true);
                Btn_toUnlock.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Example with 3 pages: page 0 shows only the right arrow, page 1 both, page 2 only the left.
    /// toright and toleft do not clamp, so these arrows are what keep Artifact_Inven_State inside
    /// Ob_UI_Inventory.
    /// </summary>
    void CheckRightLeftBtn()
    {
        int Numb_Total = Ob_UI_Inventory.Length;
        int Numb_Selected = Artifact_Inven_State;

        if (Numb_Selected > 0)
        {
            Btn_Left.SetActive(true);
        }
        else
        {
            Btn_Left.SetActive(false);
        }

        if (Numb_Selected < Numb_Total - 1)
        {
            Btn_Right.SetActive(true);
        }
        else
        {
            Btn_Right.SetActive(false);
        }
    }

    /// <summary>
    /// Selects a bag slot; the int matches the num that BTN_Artifact passes with SendMessage.
    /// </summary>
    void SelectArti(int Arti_num_)
    {
        EffectManager.instance.AudioPlay(0);

        Artifact_Numb_State = Arti_num_;

        SetUI_Arti();
    }

    /// <summary>
    /// Switching the equipped slot resets the page to 0 and clears the bag selection, so the new
    /// equipped item is shown.
    /// </summary>
    void tochangetop(int topSlot)
    {
        EffectManager.instance.AudioPlay(0);
        Artifact_1_State = topSlot;
        Artifact_Inven_State = 0;
        Artifact_Numb_State = 999;
        SetUI_Arti();
    }

    /// <summary>
    /// Opens the sell panel, which reads the current bag selection.
    /// </summary>
    void tosell()
    {
        EffectManager.instance.AudioPlay(0);
        Artifact_State = 1;
        SetUI();
    }

    /// <summary>
    /// Reloads saved data, removes every unlocked bag item of Select_wp_star rarity, then credits
    /// Price_Sell_All as computed by the last SetUI_Sell rather than a new total.
    /// </summary>
    void tosell_end_All()
    {
        Singleton<DataManager>.Instance.LoadData();
        EffectManager.instance.AudioPlay(1);

        Debug.Log("SELL STAR :"+Select_wp_star);
       
        // Each of the 60 passes removes at most one match, the highest-numbered one, because a
        // removal shifts later slots; 60 passes are enough to empty a full bag.
        for (int i = 0; i < 60; i++)
        {
            bool Sell_one_time = false;

            for (int slot = 59; slot >= 0; slot--)
            {
                int A_Index = Singleton<DataManager>.Instance.gameData.Artifact_Index[slot];
                int A_Lv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[slot];

                int Nstar = 1;

                if (A_Index != 0)
                {
                    Nstar = DataTableManager.Instance.refArtifact[A_Index].ITEM_RARITY;

                    if (Nstar == Select_wp_star && !Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[slot] && !Sell_one_time)
                    {
                        CheckArray_Inventory_Delete(slot);
                        Sell_one_time = true;
                    }
                }
            }
        }

        // Cleared because removals have shifted the bag, so the old index may now point at another
        // item.
        Artifact_Numb_State = 999;
        Singleton<DataManager>.Instance.gameData.gold += Price_Sell_All;
        Singleton<DataManager>.Instance.SaveData();
        EffectManager.instance.SystemMessage_gold("+" + Price_Sell_All);
        Artifact_State = 0;
        SetUI();
        SetUI_Arti();
	}

    /// <summary>
    /// Same removal as sell-all but scanning from slot 0 upward; pays the key totals from
    /// Price_Break_All instead of gold.
    /// </summary>
    void tobreak_All()
    {
        Singleton<DataManager>.Instance.LoadData();
        EffectManager.instance.AudioPlay(4);

        Debug.Log("SELL STAR :" + Select_wp_star);

        // One match is removed per pass, the lowest-numbered one, and the flag stops any further
        // removals in that pass after the shift.
        for (int i = 0; i < 60; i++)
        {
            bool Sell_one_time = false;

            for (int slot = 0; slot < 60; slot++)
            {
                if (!Sell_one_time)
                {
                    int A_Index = Singleton<DataManager>.Instance.gameData.Artifact_Index[slot];
                    int A_Lv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[slot];

                    int Nstar = 1;

                    if (A_Index != 0)
                    {
                        Nstar = DataTableManager.Instance.refArtifact[A_Index].ITEM_RARITY;

                        if (Nstar == Select_wp_star && !Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[slot])
                        {
                            CheckArray_Inventory_Delete(slot);
                            Sell_one_time = true;
                        }
                    }
                }
            }
        }

        // These totals come from the last SetUI_Sell, not from the items just removed.
        int i_Break_s = Price_Break_All[0];
        int i_Break_g = Price_Break_All[1];

        EffectManager.instance.SystemMessage_KeyGet(i_Break_s, i_Break_g);

        Singleton<DataManager>.Instance.gameData.s_key += i_Break_s;
        Singleton<DataManager>.Instance.gameData.g_key += i_Break_g;

        Singleton<DataManager>.Instance.SaveData();
        Artifact_Numb_State = 999;
        Artifact_State = 0;
        SetUI(); 
        SetUI_Arti();
	}
    
    /// <summary>
    /// Removes the selected bag slot and pays Price_Sell from the last SetUI_Sell.
    /// </summary>
    void tosell_end()
    {
        Singleton<DataManager>.Instance.LoadData();
        EffectManager.instance.AudioPlay(1);
        CheckArray_Inventory_Delete(Artifact_Numb_State);
        // The slot now holds the next item, so the selection is cleared.
        Artifact_Numb_State = 999;
        Singleton<DataManager>.Instance.gameData.gold += Price_Sell;
        Singleton<DataManager>.Instance.SaveData();
        EffectManager.instance.SystemMessage_gold("+" + Price_Sell);
        Artifact_State = 0;
        SetUI(); 
        SetUI_Arti();
    }

    /// <summary>
    /// Break keys for a single item are worked out here from its rarity, not taken from a stored
    /// field.
    /// </summary>
    void tobreak()
    {
        Singleton<DataManager>.Instance.LoadData();
        EffectManager.instance.AudioPlay(4);

        // Rarity must be read before removal, because after CheckArray_Inventory_Delete this slot
        // holds the next item.
        int Numb = Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State];

        int star = DataTableManager.Instance.refArtifact[Numb].ITEM_RARITY;

        int[] breakKeys = DataBaseScript.instance.DataGet_Key_Break(star);

        int i_Break_s = breakKeys[0];
        int i_Break_g = breakKeys[1];

        EffectManager.instance.SystemMessage_KeyGet(i_Break_s, i_Break_g);

        Singleton<DataManager>.Instance.gameData.s_key += i_Break_s;
        Singleton<DataManager>.Instance.gameData.g_key += i_Break_g;

        CheckArray_Inventory_Delete(Artifact_Numb_State);

        Singleton<DataManager>.Instance.SaveData();
        Artifact_Numb_State = 999;
        Artifact_State = 0;
        SetUI(); 
        SetUI_Arti();
    }

    /// <summary>
    /// Returns from the sell panel to the artifact view without changing data.
    /// </summary>
    void tox()
    {
        EffectManager.instance.AudioPlay(0);
        Artifact_State = 0;
        SetUI();
    }

    /// <summary>
    /// Charges Price_Upgrade from s_key and raises the level of the bag selection, or of the
    /// equipped slot when none is selected. If the keys fall short, nothing happens.
    /// </summary>
    void toupgrade()
    {
        if (Singleton<DataManager>.Instance.gameData.s_key >= Price_Upgrade)
        {
            Singleton<DataManager>.Instance.gameData.s_key -= Price_Upgrade;
            if (Artifact_Numb_State != 999)
            {
                Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State] += 1;
            }
            else
            {
                Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[Artifact_1_State] += 1;
            }
            Singleton<DataManager>.Instance.SaveData();
            // The redraw recomputes Price_Upgrade and the button states for the new level.
            SetUI_Arti();
            EffectManager.instance.AudioPlay(1);
            FX_UPGRADE.Play();
        }
    }

    /// <summary>
    /// Moves to the next page; the bound comes from CheckRightLeftBtn hiding the right arrow.
    /// </summary>
    void toright()
    {
        EffectManager.instance.AudioPlay(0);
        Artifact_Inven_State += 1; 
        SetUI_Arti();
    }

    /// <summary>
    /// Moves to the previous page; the left arrow is hidden on page 0.
    /// </summary>
    void toleft()
    {
        EffectManager.instance.AudioPlay(0);
        Artifact_Inven_State -= 1;
        SetUI_Arti();
    }

    /// <summary>
    /// Swaps the selected bag item with the item equipped in Artifact_1_State, carrying the level
    /// and lock flag both ways.
    /// </summary>
    void toequip()
    {
        Singleton<DataManager>.Instance.LoadData();
        int Now = Singleton<DataManager>.Instance.gameData.Artifact_Inven[Artifact_1_State];
        int NowLv = Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[Artifact_1_State];
        bool NowLock = Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[Artifact_1_State];

        Singleton<DataManager>.Instance.gameData.Artifact_Inven[Artifact_1_State] = Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State];
        Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[Artifact_1_State] = Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State];
        Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[Artifact_1_State] = Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[Artifact_Numb_State];

        Singleton<DataManager>.Instance.gameData.Artifact_Index[Artifact_Numb_State] = Now;
        Singleton<DataManager>.Instance.gameData.Artifact_Lv[Artifact_Numb_State] = NowLv;
        Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[Artifact_Numb_State] = NowLock;

        // If the equipped slot was empty, the bag slot now holds 0 and is removed to keep the bag
        // packed. For example, equipping from slot 4 into an empty slot moves slot 5 into 4.
        if (Now == 0)
        {
            CheckArray_Inventory_Delete(Artifact_Numb_State);
        }
        
        Artifact_Numb_State = 999;
        SetUI_Arti();
        Singleton<DataManager>.Instance.SaveData();
        EffectManager.instance.AudioPlay(0);
    }

    /// <summary>
    /// Removes a bag slot by moving every later slot one place left and clearing slot 59. Example:
    /// indices [5,7,9,4,0,…] with start 1 become [5,9,4,0,…]. start_int_ must be between 0 and 59;
    /// with 59 only the last slot is cleared.
    /// </summary>
    void CheckArray_Inventory_Delete(int start_int_)
    {
        int Numb__ = Singleton<DataManager>.Instance.gameData.Artifact_Index[start_int_];

        int[] Artifact_Index_ = new int[60];
        int[] Artifact_Lv_ = new int[60];
        bool[] bag_Lock = new bool[60];

        for (int i = 0; i < 60; i++)
        {
            Artifact_Index_[i] = Singleton<DataManager>.Instance.gameData.Artifact_Index[i];
            Artifact_Lv_[i] = Singleton<DataManager>.Instance.gameData.Artifact_Lv[i];
            bag_Lock[i] = Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[i];
        }


        for (int i = start_int_; i < 60 - 1; i++)
        {
            Singleton<DataManager>.Instance.gameData.Artifact_Index[i] = Artifact_Index_[i + 1];
            Singleton<DataManager>.Instance.gameData.Artifact_Lv[i] = Artifact_Lv_[i + 1];
            Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[i] = bag_Lock[i + 1];
        }

        Singleton<DataManager>.Instance.gameData.Artifact_Index[59] = 0;
        Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[59] = false;
        Singleton<DataManager>.Instance.gameData.Artifact_Lv[59] = 0;
    }

    /// <summary>
    /// Leaves this screen by loading the "13_Book" scene.
    /// </summary>
    void tobook()
    {
        EffectManager.instance.AudioPlay(0);
        Application.LoadLevel("13_Book");

    }

	/// <summary>
	/// Example: starnum 3 gives stars 0–2 full and 3–4 empty. starnum must be at most 5, and both
	/// arrays must hold at least five sprites.
	/// </summary>
	public void SetStar_Sell(int starnum)
	{
		for (int i = 0; i < 5; i++)
		{
			Sprite_Sell_Star[i].spriteName = "star_empty" ;
            Sprite_Sell_Star_All[i].spriteName = "star_empty";
		}
		
		for (int i = 0; i < starnum; i++)
		{
			Sprite_Sell_Star[i].spriteName = "star_full" ;
            Sprite_Sell_Star_All[i].spriteName = "star_full";
		}
	}

    /// <summary>
    /// Locks the equipped item when no bag slot is selected, otherwise the selected bag item, then
    /// saves and redraws.
    /// </summary>
    void tolock()
    {
        if (Artifact_Numb_State == 999)
        {
            Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[Artifact_1_State] = true;
        }
        else
        {
            Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[Artifact_Numb_State] = true;
        }

        Singleton<DataManager>.Instance.SaveData();
        SetUI_Arti();
        EffectManager.instance.AudioPlay(0);
    }

    /// <summary>
    /// Mirror of tolock: clears the same flag for the same slot.
    /// </summary>
    void tounlock()
    {
        if (Artifact_Numb_State == 999)
        {
            Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[Artifact_1_State] = false;
        }
        else
        {
            Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[Artifact_Numb_State] = false;
        }

        Singleton<DataManager>.Instance.SaveData();
        SetUI_Arti();
        EffectManager.instance.AudioPlay(0);
    }
}
