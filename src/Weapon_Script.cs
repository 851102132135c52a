/*
 * Drives a shop-style equipment screen: a 60-slot weapon inventory held in parallel arrays
 * (Sword_Index, Sword_Plus, Sword_Lock) in DataManager's game data, an eight-piece armour tab, orb
 * tabs and charm upgrades. Button handlers change gold, keys, gems or slot arrays, save, then call
 * SelectSword or SetUI_1 to redraw labels and sprites from the stored data. Update calls SETUI
 * every frame, which shows panels from three state integers: the top tab, the inventory page and
 * the sell popup flag. Slot 0 is the one marked as selected and is never sold or broken. Removing
 * a weapon compacts the arrays so occupied slots stay packed from the front.
 */
using UnityEngine;
using System.Collections;

public class Weapon_Script : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other objects can reach this component; holds the last instance that woke.
	/// </summary>
	public static Weapon_Script instance;
	public GameObject UI_WEAPON;
	public GameObject UI_EQUIPMENT;
	public GameObject UI_POTION;
	public UISprite[] SPRITE_TOPBTN;

	/// <summary>
	/// Top tab shown by SETUI: 0 weapons, 1 equipment, 2 potions.
	/// </summary>
	int WS_STATE;

	public GameObject[] UI_S_INVEN;
	/// <summary>
	/// Index of the inventory page shown by SETUI_Sword, moved by Btn_Left and Btn_Right and reset
	/// to 0 after any array rewrite.
	/// </summary>
	int WS_S_STATE;
	/// <summary>
	/// 0 shows UI_ALL, 1 shows the sell popup; set to 1 by tosell and back to 0 after any sell,
	/// break, cancel or tab change.
	/// </summary>
	int WS_S_SELL_STATE;
	/// <summary>
	/// Slot (0 to 59) whose details are on screen; changed only through SelectSword, which ignores
	/// empty slots.
	/// </summary>
	public int SeletedSword;
	public UILabel Label_Index_S;

	//SELL
	public GameObject UI_ALL;
	public GameObject UI_POPUP_SELL;
	public UISprite Sprite_S_S_Img;
	public UILabel Label_S_S_Name;
	public UILabel Label_S_S_Plus;
	public UILabel Label_S_S_Damage;
	public UILabel Label_S_S_Atspeed;
	public UISprite[] Sprite_Flame_SelectWeapon;
	int Price_Sell;
	public UILabel Label_S_S_Price;

	public UISprite[] Sprite_Star_Sell;
	public UISprite[] Sprite_Star_Sell_All;
	public UILabel Label_S_S_All_Numb;
	/// <summary>
	/// Gold total for selling every unlocked weapon of the selected rarity in slots 1 to 59,
	/// computed in SelectedSwordData and paid by SellItem_All.
	/// </summary>
	int Price_Sell_All;
	public UILabel Label_S_S_All_Price;
	int Sell_All_Numb;

	int Price_Upgrade;

	public UILabel Label_S_MaxLv;
	public UILabel Label_S_Name;
	public UILabel Label_S_Plus;
	public UILabel Label_S_Damage;
	public UILabel Label_S_Atspeed;
	public UILabel Label_S_U_Damage_;
	public UILabel Label_S_U_Damage_up;
	public UILabel Label_S_U_Price;

	public UISprite Sprite_W_UpgradeBtn;
	public UISprite Sprite_A_UpgradeBtn;


	public UILabel Label_S_Sp;

	public UISprite Sprite_S_Img;

	public UISprite[] Sprite_S_Flame;

	public GameObject BTN_S_SELECT;
	public GameObject BTN_S_SELL;
	public GameObject BTN_S_UPGRADE;
	public GameObject BTN_S_ADVANCE;
    public GameObject BTN_S_UPGRADE_MAX;
	public GameObject BTN_S_TOLOCK;
	public GameObject BTN_S_TOUNLOCK;

	public GameObject UI_S_SELECTED;
	public UILabel Label_S_Dps;
	public UILabel Label_UpgradePrice;

	public UISprite[] Sprite_AmmoSelect;
	public UILabel Label_A_DF;
	public UILabel Label_A_HP;
	public UILabel Label_A_MF;
	public UILabel Label_Plus;
	public UILabel Label_ItemName;
	public UISprite Sprite_Char;
	int Ammo_State;
	int Upgrade_Price;

	public GameObject ALLABILITYOB;

	public GameObject BTN_UPGRADE_ARMOR;
	public GameObject BTN_UPGRADE_ARMOR_MAX;


	public UISprite Sprite_Armor1;
	public UISprite Sprite_Armor2;

	/// <summary>
	/// Rarity of the selected weapon; SellItem_All and tobreak_All remove weapons of this rarity.
	/// </summary>
	[HideInInspector]
	public int Select_wp_star = 1;
	int Dps_Int;
	int SelectedWeaponGrade;
	int SelectedWeaponGrade2;

	public GameObject WEAPONDRAWOB;
	/// <summary>
	/// Guards upgrade and advance against repeated presses; cleared by the WaitUpgrade coroutines
	/// and set again when they finish.
	/// </summary>
	bool UpgradeBool;

	public ParticleSystem FX_UPGRADE;
	public ParticleSystem[] FX_UPGRADE_ARMOR;

	/// <summary>
	/// Key totals for breaking all matching weapons: element 0 is added to s_key, element 1 to
	/// g_key.
	/// </summary>
	int[] Price_Break_All = new int[2];

	public int State_Orbs;
	public UISprite[] Sprite_Tap_Orbs;
	public GameObject[] Inven_Orbs;
	public UISprite[] Sprite_S_Star = new UISprite[5];

	public UILabel[] Label_Plus_ALL = new UILabel[8];
	public GameObject[] Armor_Selected_Round = new GameObject[8];
	/// <summary>
	/// After Start and toupgrade this refers to the saved AmmoLv array itself, since arrays are
	/// reference types, so the initializer's array is discarded.
	/// </summary>
	public int[] Ammo_Lv = new int[10];

	public UISprite[] Sprite_Armor_Array = new UISprite[8];
	/// <summary>
	/// Highest armour image number available per piece; ArmorImgSet clamps image numbers to it.
	/// </summary>
	public int[] Max_SpriteImg = new int[8];

	public GameObject UI_ALL_CHARM;

	public void SetUI_Orbs()
	{
		// Every tab is greyed and hidden first, so only State_Orbs ends up active and green; both
		// arrays must be at least as long as Inven_Orbs and State_Orbs must be a valid index.
		for(int i = 0; i < Inven_Orbs.Length; i++)
		{
			Inven_Orbs[i].SetActive(false);
			Sprite_Tap_Orbs[i].color = Color.gray;
		}

		Inven_Orbs[State_Orbs].SetActive(true);
		Sprite_Tap_Orbs[State_Orbs].color = Color.green;
	}

	void Awake()
	{
		instance = this;
	}

	void Start ()
	{
		UpgradeBool = true;
		SelectedWeaponGrade = 0;
		SelectedWeaponGrade2 = 0;
		Price_Upgrade = 0;
		WS_STATE = 0;
		WS_S_STATE = 0;
		WS_S_SELL_STATE = 0;
		SeletedSword = 0;
		// Draws the weapon panel for slot 0 before the armour and orb tabs are set up; SelectSword
		// does nothing if slot 0 is empty.
		SelectSword(SeletedSword);
		Ammo_Lv = DataManager.Instance.gameData.AmmoLv;
		Ammo_State = 0;
		SetUI_1();
		SetUI_Once_Start();
		SetUI_Orbs();
		FrameManager.instance.SetFrame();

	}
	void SetUI_Once_Start()
	{
		// PlayerPrefs.GetInt returns 0 when the key is missing, so the default character shows
		// sprite "C1".
		Sprite_Char.spriteName = "C"+ (PlayerPrefs.GetInt("Character")+1);
	}

	/// <summary>
	/// Moves the selected weapon to slot 0 and keeps the others in their order: CheckArray_Sword
	/// fills scratch slots 1 to 59 with every other weapon, then scratch slot 0 receives the
	/// selected one. Example: slots [A,B,C,D] with C selected become [C,A,B,D].
	/// </summary>
	void SetInvenArray()
	{
		EffectManager.instance.AudioPlay(0);
		int selectIndex = DataManager.Instance.gameData.Sword_Index[SeletedSword];
		int selectplus = DataManager.Instance.gameData.Sword_Plus[SeletedSword];
		bool selectLock = DataManager.Instance.gameData.Sword_Lock[SeletedSword];

		// Clears the scratch arrays so stale values from an earlier call cannot leak into slot 0's
		// neighbours.
		for(int i =0; i < 60; i++)
		{
			instance_index[i] = 0;
			instance_plus[i] = 0;
			instance_lock[i] = false;
		}
		CheckArray_Sword(SeletedSword);

		instance_index[0] = selectIndex;
		instance_plus[0] = selectplus;
		instance_lock[0] = selectLock;
		
		for(int i = 0; i < 60; i++)
		{
			DataManager.Instance.gameData.Sword_Index[i] = instance_index[i];
			DataManager.Instance.gameData.Sword_Plus[i] = instance_plus[i];
			DataManager.Instance.gameData.Sword_Lock[i] = instance_lock[i];
		}

		// SelectSword reads Weapon_Database.SwordNum, so it runs again after GetDataSword and the
		// save to draw slot 0 from the rewritten data.
		SelectSword(0);
		Weapon_Database.instance.GetDataSword();
		DataManager.Instance.SaveData();
		SelectSword(0);
		WS_S_STATE = 0;
	}

	/// <summary>
	/// Removes every unlocked weapon of rarity star_ from slots 1 to 59; slot 0 is never checked.
	/// </summary>
	void SetSellArray_All(int star_)
	{
		// Walks downward so that removing slot i only shifts slots above i, which were already
		// checked; walking upward would skip the weapon shifted into i.
		for(int i = 59; i > 0; i--)
		{
			int swordIndex = DataManager.Instance.gameData.Sword_Index[i];
			int swordPlus = DataManager.Instance.gameData.Sword_Plus[i];
			bool swordLock = DataManager.Instance.gameData.Sword_Lock[i];

			int rarity = 1;
			if(swordIndex != 0)
			{
				rarity = DataTableManager.Instance.refWeapon[swordIndex].ITEM_RARITY;
				if(!swordLock && rarity == star_)
				{
					// CheckArray_Sword returns the inventory without slot i in scratch slots 1 to
					// 59; copying them to 0 to 58 writes back over slot 0 with the same weapon
					// when i is above 0.
					CheckArray_Sword(i);
					for(int j = 0; j < 59; j++)
					{
						DataManager.Instance.gameData.Sword_Index[j] = instance_index[j+1];
						DataManager.Instance.gameData.Sword_Plus[j] = instance_plus[j+1];
						DataManager.Instance.gameData.Sword_Lock[j] = instance_lock[j+1];
					}

					// The last slot is emptied because the list is now one weapon shorter.
					DataManager.Instance.gameData.Sword_Index[59] = 0;
					DataManager.Instance.gameData.Sword_Plus[59] = 0;
					DataManager.Instance.gameData.Sword_Lock[59] = false;
				}
			}
		}
		
		SelectSword(0);
		Weapon_Database.instance.GetDataSword();
		DataManager.Instance.SaveData();
		SelectSword(0);
		WS_S_STATE = 0;
	}
	/// <summary>
	/// Deletes the selected slot and shifts later slots down by one. Example: [A,B,C,D] with B
	/// selected becomes [A,C,D,empty]; selection then returns to slot 0.
	/// </summary>
	void SetSellArray()
	{
		CheckArray_Sword(SeletedSword);

		for(int i = 0; i < 59; i++)
		{
			DataManager.Instance.gameData.Sword_Index[i] = instance_index[i+1];
			DataManager.Instance.gameData.Sword_Plus[i] = instance_plus[i+1];
			DataManager.Instance.gameData.Sword_Lock[i] = instance_lock[i+1];
		}

		DataManager.Instance.gameData.Sword_Index[59] = 0;
		DataManager.Instance.gameData.Sword_Plus[59] = 0;
		DataManager.Instance.gameData.Sword_Lock[59] = false;

		SelectSword(0);
		Weapon_Database.instance.GetDataSword();
		DataManager.Instance.SaveData();
		SelectSword(0);
		WS_S_STATE = 0;
	}

	/// <summary>
	/// Scratch buffers filled by CheckArray_Sword and copied back into the saved arrays by the
	/// inventory rewrite methods.
	/// </summary>
	int[] instance_index = new int[60];
	int[] instance_plus = new int[60];
	bool[] instance_lock = new bool[60];

	/// <summary>
	/// Puts the saved inventory minus slot exceptnum into scratch slots 1 to 59; scratch slot 0 is
	/// not written. The first loop shifts slots 0..exceptnum up by one and the second loop
	/// overwrites scratch slot exceptnum+1 with the slot after the removed one. Example with
	/// exceptnum 2 and [A,B,C,D,E]: scratch becomes [?,A,B,D,E].
	/// </summary>
	void CheckArray_Sword(int exceptnum)
	{
		for(int i = 0; i <= exceptnum; i++)
		{
			// When exceptnum is 59 the shift would write past the 60-slot buffer, so slot 59 is
			// skipped and scratch 1 to 59 receive saved 0 to 58.
			if(i != 59)
			{
				instance_index[i+1] = DataManager.Instance.gameData.Sword_Index[i];
                instance_plus[i + 1] = DataManager.Instance.gameData.Sword_Plus[i];
				instance_lock[i+1] = DataManager.Instance.gameData.Sword_Lock[i];
			}
		}

		for(int i = exceptnum+1; i < 60; i++)
		{
			instance_index[i] = DataManager.Instance.gameData.Sword_Index[i];
			instance_plus[i] = DataManager.Instance.gameData.Sword_Plus[i];
			instance_lock[i] = DataManager.Instance.gameData.Sword_Lock[i];
		}
	}
	/// <summary>
	/// The level cap is enforced only by SelectedSwordData hiding BTN_S_UPGRADE at the maximum;
	/// Price_Upgrade comes from the last SelectedSwordData call.
	/// </summary>
	void toupgrade_sword()
	{
		if(DataManager.Instance.gameData.gold >= Price_Upgrade)
		{
			if(UpgradeBool)
			{
				DataManager.Instance.gameData.gold -= Price_Upgrade;
				DataManager.Instance.gameData.Sword_Plus[SeletedSword] ++;
				DataManager.Instance.SaveData();
				Weapon_Database.instance.GetDataSword();
				SelectSword(SeletedSword);

				int newPlus = DataManager.Instance.gameData.Sword_Plus[SeletedSword];
				
				// The achievement fires only on reaching exactly +5.
				if(newPlus == 5)
				{	
					SocialManager.instance.AchieveEnd(11);
				}

				FX_UPGRADE.Play();
				// WaitUpgrade clears UpgradeBool for 0.25 seconds, so presses in that window do
				// nothing.
				StartCoroutine("WaitUpgrade");
			}
		}
	}

	void tolock()
	{
		DataManager.Instance.gameData.Sword_Lock[SeletedSword] = true;
		DataManager.Instance.SaveData();
		EffectManager.instance.AudioPlay(0);
		Weapon_Database.instance.GetDataSword();
		SelectSword(SeletedSword);
	}

	void tounlock()
	{
		DataManager.Instance.gameData.Sword_Lock[SeletedSword] = false;
		DataManager.Instance.SaveData();
		EffectManager.instance.AudioPlay(0);
		Weapon_Database.instance.GetDataSword();
		SelectSword(SeletedSword);
	}

	/// <summary>
	/// Keys are added before SetSellArray because that method performs the save; the reward depends
	/// only on the weapon's rarity.
	/// </summary>
	void tobreak()
	{
		DataManager.Instance.LoadData();
		EffectManager.instance.AudioPlay(4);
		int index = DataManager.Instance.gameData.Sword_Index[SeletedSword];
		SelectedWeaponGrade = DataTableManager.Instance.refWeapon[index].ITEM_RARITY;

		int[] keygetnums = DataBaseScript.instance.DataGet_Key_Break(SelectedWeaponGrade);
		int sKey = keygetnums[0];
		int gKey = keygetnums[1];
		EffectManager.instance.SystemMessage_KeyGet(sKey,gKey);
		DataManager.Instance.gameData.s_key += sKey;
		DataManager.Instance.gameData.g_key += gKey;
		
		// Removes the broken weapon and saves the key totals with it.
		SetSellArray();
		WS_S_SELL_STATE = 0;
		Debug.Log("BREAK ITEM");
	}

	void tobreak_All()
	{
		DataManager.Instance.LoadData();
		EffectManager.instance.AudioPlay(4);
		
		// Uses the totals from the last SelectedSwordData call, which counted the same unlocked
		// weapons of the same rarity in slots 1 to 59.
		int sKey = Price_Break_All[0];
		int gKey = Price_Break_All[1];
		EffectManager.instance.SystemMessage_KeyGet(sKey,gKey);
		DataManager.Instance.gameData.s_key += sKey;
		DataManager.Instance.gameData.g_key += gKey;
		
		
		SetSellArray_All(Select_wp_star);
		WS_S_SELL_STATE = 0;
		Debug.Log("BREAK ITEM");
	}

	void SellItem_All()
	{
		DataManager.Instance.LoadData();
		EffectManager.instance.AudioPlay(1);
		// Gold is credited before SetSellArray_All, whose save stores it together with the
		// compacted inventory.
		DataManager.Instance.gameData.gold += Price_Sell_All;
		EffectManager.instance.SystemMessage_gold("+"+Price_Sell_All);
		
		SetSellArray_All(Select_wp_star);
		WS_S_SELL_STATE = 0;

	}

	void SellItem()
	{
		DataManager.Instance.LoadData();
		EffectManager.instance.AudioPlay(1);
		DataManager.Instance.gameData.gold += Price_Sell;
		EffectManager.instance.SystemMessage_gold("+"+Price_Sell);
		SetSellArray();
		WS_S_SELL_STATE = 0;
	}

	void tosell()
	{
		EffectManager.instance.AudioPlay(0);
		WS_S_SELL_STATE = 1;
	}

	void tox()
	{
		EffectManager.instance.AudioPlay(0);
		WS_S_SELL_STATE = 0;
	}

	void SelectSword_Btn(int slot)
	{
		EffectManager.instance.AudioPlay(0);
		SelectSword(slot);
	}
	/// <summary>
	/// An empty slot (weapon number 0) leaves the current selection and display unchanged.
	/// </summary>
	void SelectSword(int slot)
	{
		int index_ = Weapon_Database.instance.SwordNum[slot];
		if(index_ != 0)
		{
			SeletedSword = slot;
			Weapon_Database.instance.SetSelect(SeletedSword);
			SelectedSwordData();
		}
	}

	/// <summary>
	/// Rebuilds every weapon label, the sell popup and the button set from Weapon_Database data for
	/// SeletedSword, and refreshes the sell-all and break-all totals from the saved arrays.
	/// </summary>
	void SelectedSwordData()
	{
		int Usingsword = Weapon_Database.instance.SwordNum[SeletedSword];
		int SwordPlus = Weapon_Database.instance.Pluse[SeletedSword];
		float swordDF = DataTableManager.Instance.GetWeaponData(SwordPlus, Usingsword)[0];
		float swordTime = DataTableManager.Instance.GetWeaponData(SwordPlus, Usingsword)[1];
		int itemStar_ = DataTableManager.Instance.refWeapon[Usingsword].ITEM_RARITY;
		SelectedWeaponGrade2 = itemStar_;
		string swordName = DataTableManager.Instance.refWeapon[Usingsword].ITEM_NAME;
		Price_Upgrade = DataBaseScript.instance.GetPrice_Weapon_Upgrade(Usingsword,SwordPlus);

		Price_Sell = DataBaseScript.instance.GetPrice_Weapon_Sell(Usingsword,SwordPlus);

		Label_S_Name.text = ""+swordName;
        Label_S_Name.color = DataBaseScript.instance.Get_Color_By_Star(itemStar_);

		Label_S_Plus.text = "+" +SwordPlus;
		Label_S_Damage.text = "" + swordDF;
		Label_S_Atspeed.text = "" + DataBaseScript.instance.Get_As_Change(swordTime);
		Label_S_U_Damage_.text = "" + swordDF;

		// Damage at the next level is looked up first and replaced by "MAX" once the plus reaches
		// the rarity's cap.
		Label_S_U_Damage_up.text = "" + DataTableManager.Instance.GetWeaponData(SwordPlus+1,Usingsword)[0];
		
		int MaxLv = DataBaseScript.instance.MAX_LV_WITH_STAR(itemStar_);

		if(SwordPlus >= MaxLv)
		{
			Label_S_U_Damage_up.text = "MAX";
		}
		Label_S_MaxLv.text = "MA LV : "+MaxLv;
		Label_S_U_Price.text = ""+DataBaseScript.instance.Get_String_Number_Gold(Price_Upgrade);

		// The upgrade button is dimmed to 0.3 alpha when gold is short but stays active;
		// toupgrade_sword checks gold again.
		if(Price_Upgrade <= DataManager.Instance.gameData.gold)
			{
				Sprite_W_UpgradeBtn.alpha = 1f;
			}else
			{
				Sprite_W_UpgradeBtn.alpha = 0.3f;
			}

		int itemType_ = DataTableManager.Instance.refWeapon[Usingsword].ITME_TYPE;

		Label_S_Sp.text = ""+DataBaseScript.instance.Dataget_WeaponSpeacialText(itemType_);

		// Weapon types 0 and 1 get white special text, every other type yellow.
		if(itemType_ == 0 || itemType_ == 1)
		{
			Label_S_Sp.color = Color.white;
		}
		else
		{
			Label_S_Sp.color = Color.yellow;
		}

		Price_Sell_All = 0;
		Price_Break_All[0] = 0;
		Price_Break_All[1] = 0;

		Sell_All_Numb = 0;
		// Starts at slot 1 to match SetSellArray_All, which never removes slot 0, so the count and
		// prices match what a sell-all or break-all takes.
		for(int i = 1; i < 60; i++)
		{
			int chekIndex = DataManager.Instance.gameData.Sword_Index[i];
			int chekPlus = DataManager.Instance.gameData.Sword_Plus[i];
			bool ChekLock = DataManager.Instance.gameData.Sword_Lock[i];

			int ChekItemStar = 1;
			if(chekIndex != 0)
			{
				ChekItemStar = DataTableManager.Instance.refWeapon[chekIndex].ITEM_RARITY;
				if(!ChekLock && ChekItemStar == itemStar_)
				{
					Price_Sell_All += DataBaseScript.instance.GetPrice_Weapon_Sell(chekIndex,chekPlus);
					Price_Break_All[0] += DataBaseScript.instance.DataGet_Key_Break(itemStar_)[0];
					Price_Break_All[1] += DataBaseScript.instance.DataGet_Key_Break(itemStar_)[1];
					Sell_All_Numb ++;
				}
			}
		}

		Label_S_S_All_Numb.text = DataTableManager.Instance.GetLanguageData(319) + " (" + Sell_All_Numb + ")";

		Select_wp_star = itemStar_;
		Label_S_S_Price.text = ""+DataBaseScript.instance.Get_String_Number_Gold(Price_Sell);
		Label_S_S_All_Price.text = ""+DataBaseScript.instance.Get_String_Number_Gold(Price_Sell_All);

		SetStar_Sell(Select_wp_star);
		Sprite_Flame_SelectWeapon[0].color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);
		Sprite_Flame_SelectWeapon[1].color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);
		Label_S_S_All_Numb.color = DataBaseScript.instance.Get_Color_By_Star(Select_wp_star);
		Label_S_S_Name.text = ""+swordName;
        Label_S_S_Name.color = DataBaseScript.instance.Get_Color_By_Star(itemStar_);
		Label_S_S_Plus.text = "+" +SwordPlus;
		Label_S_S_Damage.text = "" + swordDF;
		Label_S_S_Atspeed.text = "" + DataBaseScript.instance.Get_As_Change(swordTime);
		
		// Damage divided by attack time, truncated. Example: 50 damage every 0.5 seconds shows
		// 100.
		Label_S_Dps.text =""+(int)(swordDF / swordTime);
		
		Dps_Int =  (int)(swordDF / swordTime);

		//SET ITEM GRADE
		int ItemGrade = DataTableManager.Instance.refWeapon[Usingsword].ITEM_RARITY;


		// All five stars are reset before filling, so a lower rarity leaves no stars from a
		// previous selection.
		for (int i = 0; i < 5; i++)
		{
			Sprite_S_Star[i].spriteName = "star_empty";
		}

		for (int i = 0; i < ItemGrade; i++)
		{
			Sprite_S_Star[i].spriteName = "star_full";
		}

		// Weapon numbers are zero-padded to three digits: 7 gives "WS007", 42 gives "WS042", 123
		// gives "WS123"; 1000 or more leaves both sprites unchanged.
		if(Usingsword < 10)
		{
			Sprite_S_Img.spriteName = "WS00"+Usingsword;
			Sprite_S_S_Img.spriteName = "WS00"+Usingsword;
		}
		else if(Usingsword >= 10 && Usingsword < 100)
		{
			Sprite_S_Img.spriteName = "WS0"+Usingsword;
			Sprite_S_S_Img.spriteName = "WS0"+Usingsword;
		}
		else if(Usingsword >= 100 && Usingsword < 1000)
		{
			Sprite_S_Img.spriteName = "WS"+Usingsword;
			Sprite_S_S_Img.spriteName = "WS"+Usingsword;
		}

		Sprite_S_Flame[0].color = DataBaseScript.instance.Get_Color_By_Star(ItemGrade);
		Sprite_S_Flame[1].color = DataBaseScript.instance.Get_Color_By_Star(ItemGrade);

		// Slot 0 cannot be selected again or sold; other slots can be sold only when unlocked.
		if(this.SeletedSword == 0)
		{
			BTN_S_SELECT.SetActive(false);
			BTN_S_SELL.SetActive(false);
			UI_S_SELECTED.SetActive(true);
		}
		else
		{
			BTN_S_SELECT.SetActive(true);
			UI_S_SELECTED.SetActive(false);
			if(DataManager.Instance.gameData.Sword_Lock[this.SeletedSword])
			{
				BTN_S_SELL.SetActive(false);
			}
			else
			{
				BTN_S_SELL.SetActive(true);
			}
		}
		if(DataManager.Instance.gameData.Sword_Lock[this.SeletedSword])
		{
			BTN_S_TOLOCK.SetActive(false);
			BTN_S_TOUNLOCK.SetActive(true);
		}
		else
		{
			BTN_S_TOLOCK.SetActive(true);
			BTN_S_TOUNLOCK.SetActive(false);
		}

		int MaxLv1 = DataBaseScript.instance.MAX_LV_WITH_STAR(itemStar_);
		if(SwordPlus < MaxLv1)
		{
			BTN_S_UPGRADE.SetActive(true);
			BTN_S_ADVANCE.SetActive(false);
            BTN_S_UPGRADE_MAX.SetActive(false);
		}
		else
		{
            BTN_S_UPGRADE_MAX.SetActive(true);
			BTN_S_UPGRADE.SetActive(false);
			// Both branches hide BTN_S_ADVANCE, so at max level only BTN_S_UPGRADE_MAX is shown.
			if(itemStar_ < 5)
			{
				BTN_S_ADVANCE.SetActive(false);
			}
			else
			{
				BTN_S_ADVANCE.SetActive(false);
			}
		}

		Set_OnOff_Inven_Sword();
	}

	void SelectAmmo(int ammoIndex)
	{
		EffectManager.instance.AudioPlay(0);
		Ammo_State = ammoIndex;
		SetUI_1();
	}

	/// <summary>
	/// Redraws the armour tab for Ammo_State: selection ring, level labels, stats, upgrade price
	/// and the max or upgrade button.
	/// </summary>
	void SetUI_1()
	{
		// The number of rings cleared follows Sprite_AmmoSelect's length, so Armor_Selected_Round
		// must hold at least that many.
		for(int i = 0; i < Sprite_AmmoSelect.Length; i++)
		{
			Armor_Selected_Round[i].SetActive(false);
		}
		Armor_Selected_Round[Ammo_State].SetActive(true);

		Label_Plus.text = "+" + Ammo_Lv[Ammo_State];

		//Top Level Text Set
		for(int i = 0; i < 8; i++)
		{
			Label_Plus_ALL[i].text = "+" + Ammo_Lv[i];
			// Pieces at level 0 or below show no label.
			if(Ammo_Lv[i] <= 0){Label_Plus_ALL[i].text = "";}
		}

		Label_ItemName.text = ""+DataBaseScript.instance.DataGetAmmoName(Ammo_State);

		
		// The returned array holds defence, HP, the percentage stat and the upgrade price, in that
		// order; each is truncated to int.
		float[] abilty1Set = DataBaseScript.instance.DataGetAmmo(Ammo_State, Ammo_Lv[Ammo_State]);

		Label_A_DF.text = "+"+(int)abilty1Set[0];
		Label_A_HP.text = "+"+(int)abilty1Set[1];
		Label_A_MF.text = "+"+(int)abilty1Set[2]+"%";

		Upgrade_Price = (int)abilty1Set[3];
		Label_UpgradePrice.text = ""+DataBaseScript.instance.Get_String_Number_Gold(Upgrade_Price);
		if(Upgrade_Price <= DataManager.Instance.gameData.gold)
		{
			Sprite_A_UpgradeBtn.alpha = 1f;
		}else
		{
			Sprite_A_UpgradeBtn.alpha = 0.3f;
		}


		ArmorImgSet();

		if(Ammo_Lv[Ammo_State] < DataBaseScript.instance.MaxArmorUpgradeNumber)
		{
			BTN_UPGRADE_ARMOR.SetActive(true);
            BTN_UPGRADE_ARMOR_MAX.SetActive(false);
		}else
		{
			BTN_UPGRADE_ARMOR.SetActive(false);
            BTN_UPGRADE_ARMOR_MAX.SetActive(true);
		}
	}

	/// <summary>
	/// Builds each piece's sprite name from a two-letter prefix and a three-digit image number
	/// equal to level plus one, capped at Max_SpriteImg. Example: level 4 with cap 10 gives "005";
	/// level 12 with cap 10 gives "010".
	/// </summary>
	void ArmorImgSet()
	{
		string[] numbString = new string[10];
		for(int i = 0; i < 8; i++)
		{
			int intNum = Ammo_Lv[i]+1;
			if(intNum > Max_SpriteImg[i])
			{

				if(Max_SpriteImg[i] < 10)
				{
					numbString[i] = "00"+Max_SpriteImg[i].ToString();
				}
				else if(Max_SpriteImg[i] >= 10 && Max_SpriteImg[i] < 100)
				{
					numbString[i] = "0"+Max_SpriteImg[i].ToString();
				}
				else if(Max_SpriteImg[i] >= 100 && Max_SpriteImg[i] < 1000)
				{
					numbString[i] = ""+Max_SpriteImg[i].ToString();
				}

			}else
			{
				if(intNum < 10)
				{
					numbString[i] = "00"+intNum.ToString();
				}
				else if(intNum >= 10 && intNum < 100)
				{
					numbString[i] = "0"+intNum.ToString();
				}
				else if(intNum >= 100 && intNum < 1000)
				{
					numbString[i] = ""+intNum.ToString();
				}
			}
		}

		string[] armorString = new string[10];
		armorString[0] = "AC"+numbString[0];
		armorString[1] = "HD"+numbString[1];
		armorString[2] = "NE"+numbString[2];
		armorString[3] = "GL"+numbString[3];
		armorString[4] = "AM"+numbString[4];
		armorString[5] = "SD"+numbString[5];
		armorString[6] = "PA"+numbString[6];
		armorString[7] = "SS"+numbString[7];

		for(int i = 0; i < 8; i++)
		{
			Sprite_Armor_Array[i].spriteName = armorString[i];
		}
	
		Sprite_Armor1.spriteName = armorString[Ammo_State];

		// Sprite_Armor2 previews the next image. Example: level 4, cap 10: 6 is not above 10, so
		// "005" plus one gives "006"; level 9, cap 10: 11 is above 10, so the cap "010" is used.
		if(Ammo_Lv[Ammo_State]+2 > Max_SpriteImg[Ammo_State])
		{
			string numString = "";
			if(Max_SpriteImg[Ammo_State] < 10)
			{
				numString = "00"+Max_SpriteImg[Ammo_State].ToString();
			}
			else if(Max_SpriteImg[Ammo_State] >= 10 && Max_SpriteImg[Ammo_State] < 100)
			{
				numString = "0"+Max_SpriteImg[Ammo_State].ToString();
			}
			else if(Max_SpriteImg[Ammo_State] >= 100 && Max_SpriteImg[Ammo_State] < 1000)
			{
				numString = ""+Max_SpriteImg[Ammo_State].ToString();
			}
			// Substring(0,2) keeps just the piece prefix, such as "AC", before appending the new
			// number.
			Sprite_Armor2.spriteName = armorString[Ammo_State].Substring(0,2)+numString;
		}
		else
		{
			int nextNum = int.Parse(numbString[Ammo_State]) + 1;
			string numString = "";
			if(nextNum < 10)
			{
				numString = "00"+nextNum.ToString();
			}
			else if(nextNum >= 10 && nextNum < 100)
			{
				numString = "0"+nextNum.ToString();
			}
			else if(nextNum >= 100 && nextNum < 1000)
			{
				numString = ""+nextNum.ToString();
			}
			Sprite_Armor2.spriteName = armorString[Ammo_State].Substring(0,2)+numString;
		}
	}


	/// <summary>
	/// Relies on SetUI_1 having set Upgrade_Price for the current piece; the max level is enforced
	/// only by hiding BTN_UPGRADE_ARMOR.
	/// </summary>
	void toupgrade()
	{
		if(DataManager.Instance.gameData.gold >= Upgrade_Price)
		{
			DataManager.Instance.gameData.gold -= Upgrade_Price;
			DataManager.Instance.gameData.AmmoLv[Ammo_State]++;
			Ammo_Lv = DataManager.Instance.gameData.AmmoLv;
			SetUI_1();
			DataManager.Instance.SaveData();
			EffectManager.instance.AudioPlay(1);
			// DontRequireReceiver keeps SendMessage from logging an error when ALLABILITYOB has no
			// CalAbilty method.
			ALLABILITYOB.SendMessage("CalAbilty", SendMessageOptions.DontRequireReceiver);

			//UI EFFECT
			FX_UPGRADE_ARMOR[Ammo_State].Play();
		}
	}

	void Update ()
	{
		SETUI();
	}

	/// <summary>
	/// Runs every frame: all three top buttons are reset to white, then only the active tab's
	/// button turns green and its panel is shown.
	/// </summary>
	void SETUI()
	{
		SPRITE_TOPBTN[0].color = Color.white;
		SPRITE_TOPBTN[1].color = Color.white;
		SPRITE_TOPBTN[2].color = Color.white;

		SETUI_Sword_Sell();

		switch(WS_STATE)
		{
		case 0:
			UI_WEAPON.SetActive(true);
			UI_EQUIPMENT.SetActive(false);
			UI_POTION.SetActive(false);
			SPRITE_TOPBTN[0].color = Color.green;

			SETUI_Sword();
			break;
		case 1:
			UI_WEAPON.SetActive(false);
			UI_EQUIPMENT.SetActive(true);
			UI_POTION.SetActive(false);
			SPRITE_TOPBTN[1].color = Color.green;
			break;
		case 2:
			UI_WEAPON.SetActive(false);
			UI_EQUIPMENT.SetActive(false);
			UI_POTION.SetActive(true);
			SPRITE_TOPBTN[2].color = Color.green;
			break;
		}
	}

	/// <summary>
	/// Toggling the current page off and on makes Unity call its OnDisable and OnEnable, so the
	/// page's own scripts can redraw.
	/// </summary>
	public void Set_OnOff_Inven_Sword()
	{
		UI_S_INVEN[WS_S_STATE].SetActive(false);
		UI_S_INVEN[WS_S_STATE].SetActive(true);
	}
	
	/// <summary>
	/// Stops at the last page and plays sound 2 instead of moving.
	/// </summary>
	void Btn_Right()
	{
		if(WS_S_STATE < UI_S_INVEN.Length-1)
		{
			WS_S_STATE++;
			EffectManager.instance.AudioPlay(0);
		}
		else
		{
			EffectManager.instance.AudioPlay(2);
		}
	}


	void Btn_Left()
	{
		if(WS_S_STATE > 0)
		{
			WS_S_STATE--;
			EffectManager.instance.AudioPlay(0);
		}
		else
		{
			EffectManager.instance.AudioPlay(2);
		}
	}

	void SETUI_Sword_Sell()
	{
		switch(WS_S_SELL_STATE)
		{
		case 0:
			UI_ALL.SetActive(true);
			UI_POPUP_SELL.SetActive(false);

			break;
		case 1:
			UI_ALL.SetActive(false);
			UI_POPUP_SELL.SetActive(true);

			break;
		}
	}

	void SETUI_Sword()
	{
		// The page counter assumes five pages, matching the five cases below.
		Label_Index_S.text = (WS_S_STATE+1) +"/5";
		switch(WS_S_STATE)
		{
		case 0:
			UI_S_INVEN[0].SetActive(true);
			UI_S_INVEN[1].SetActive(false);
			UI_S_INVEN[2].SetActive(false);
			UI_S_INVEN[3].SetActive(false);
			UI_S_INVEN[4].SetActive(false);
			break;
		case 1:
			UI_S_INVEN[0].SetActive(false);
			UI_S_INVEN[1].SetActive(true);
			UI_S_INVEN[2].SetActive(false);
			UI_S_INVEN[3].SetActive(false);
			UI_S_INVEN[4].SetActive(false);
			break;
		case 2:
			UI_S_INVEN[0].SetActive(false);
			UI_S_INVEN[1].SetActive(false);
			UI_S_INVEN[2].SetActive(true);
			UI_S_INVEN[3].SetActive(false);
			UI_S_INVEN[4].SetActive(false);

			break;
		case 3:
			UI_S_INVEN[0].SetActive(false);
			UI_S_INVEN[1].SetActive(false);
			UI_S_INVEN[2].SetActive(false);
			UI_S_INVEN[3].SetActive(true);
			UI_S_INVEN[4].SetActive(false);

			break;
		case 4:
			UI_S_INVEN[0].SetActive(false);
			UI_S_INVEN[1].SetActive(false);
			UI_S_INVEN[2].SetActive(false);
			UI_S_INVEN[3].SetActive(false);
			UI_S_INVEN[4].SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Closes any open sell popup so it does not carry over into another tab.
	/// </summary>
	void SelectTap(int tab)
	{
		EffectManager.instance.AudioPlay(0);
		WS_S_SELL_STATE = 0;
		WS_STATE = tab;
	}
	
	void SelectTap_Orbs(int tab)
	{
		State_Orbs = tab;
		SetUI_Orbs();
		EffectManager.instance.AudioPlay(0);
	}

	/// <summary>
	/// StartCoroutine runs WaitUpgrade_Advance up to its first yield at once, so UpgradeBool is
	/// false before the slot changes and further presses are blocked for 1.5 seconds.
	/// </summary>
	void toadvance()
	{
		if(UpgradeBool)
		{
			StartCoroutine("WaitUpgrade_Advance");

			// Replaces the weapon with one of the next rarity, chosen by
			// GetWeaponNumber_withGrade, and resets its plus to 0.
			int index = DataBaseScript.instance.GetWeaponNumber_withGrade(SelectedWeaponGrade2+1);
			DataManager.Instance.gameData.Sword_Index[SeletedSword] = index;
			DataManager.Instance.gameData.Sword_Plus[SeletedSword] = 0;
			
			DataManager.Instance.SaveData();
			GameObject wd = (GameObject)Instantiate(WEAPONDRAWOB);
			// The spawned WEAPONDRAWOB receives the new weapon number through SendMessage
			// "SetWeapon".
			wd.SendMessage("SetWeapon", index);
			Debug.Log("Draw Scroll iTEM = "+index);
			
			Weapon_Database.instance.GetDataSword();
			SelectSword(SeletedSword);
			SetUI_1();
		}
	}

	IEnumerator WaitUpgrade()
	{
		UpgradeBool = false;
		yield return new WaitForSeconds(0.25f);
        EffectManager.instance.AudioPlay(1);
		UpgradeBool = true;
	}

	IEnumerator WaitUpgrade_Advance()
	{
		UpgradeBool = false;
		yield return new WaitForSeconds(1.5f);
		UpgradeBool = true;
	}
	/// <summary>
	/// Expects starnum from 0 to 5; both star rows are reset, then the first starnum are filled.
	/// </summary>
	public void SetStar_Sell(int starnum)
	{
		for (int i = 0; i < 5; i++)
		{
			Sprite_Star_Sell[i].spriteName = "star_empty";
			Sprite_Star_Sell_All[i].spriteName = "star_empty";
		}

		for (int i = 0; i < starnum; i++)
		{
			Sprite_Star_Sell[i].spriteName = "star_full";
			Sprite_Star_Sell_All[i].spriteName = "star_full";
		}
	}

	/// <summary>
	/// The gem price depends on the ability's current level, so each purchase reads the level
	/// before charging; nothing changes when gems are short.
	/// </summary>
	void Upgrade_Gem_Charm(int index_)
	{
		int UpgradeLv_ = DataManager.Instance.gameData.Upgrade_Ability_Lv[index_];
		int PriceNow = DataBaseScript.instance.GetData_Price_Upgrade_Gem(index_, UpgradeLv_);
		if(DataManager.Instance.gameData.gem >= PriceNow)
		{
			DataManager.Instance.gameData.gem -= PriceNow;
			DataManager.Instance.gameData.Upgrade_Ability_Lv[index_]++;
			DataManager.Instance.SaveData();
			SetUI_ONOFF_Charm();

			EffectManager.instance.AudioPlay(1);
			DataStream_DALTERIO.instance.Get_Change_Data();		
		}
	}

	/// <summary>
	/// Same flow as Upgrade_Gem_Charm but charged in coin_boss.
	/// </summary>
	void Upgrade_Pupple_Charm(int index_)
	{
		int UpgradeLv_ = DataManager.Instance.gameData.Upgrade_Ability_Lv[index_];
		int PriceNow = DataBaseScript.instance.GetData_Price_Upgrade_Pupple(index_, UpgradeLv_);
		if(DataManager.Instance.gameData.coin_boss >= PriceNow)
		{
			DataManager.Instance.gameData.coin_boss -= PriceNow;
			DataManager.Instance.gameData.Upgrade_Ability_Lv[index_]++;
			DataManager.Instance.SaveData();
			SetUI_ONOFF_Charm();

			EffectManager.instance.AudioPlay(1);
		}
	}

	/// <summary>
	/// Toggling UI_ALL_CHARM off and on lets its children's OnEnable handlers redraw the charm
	/// levels and prices.
	/// </summary>
	void SetUI_ONOFF_Charm()
	{
		UI_ALL_CHARM.SetActive(false);
		UI_ALL_CHARM.SetActive(true);
	}
}
