/*
 * Sells randomly drawn weapons for gold, gems, scrolls or an ad reward, one or ten at a time. Each
 * buy method first loads the data and checks that WS_State is 0. It then finds a free inventory
 * slot with CheckArrayInven or its ten-draw variant, checks the price, and rolls a weapon with a
 * CheckDraw method that leaves the result in GetWeaponNumber. The weapon is written into
 * Sword_Index at DrawIntNum and flagged in Weapon_Book, then the data is saved locally and a
 * reveal object is spawned. The helpers pass results only through the shared fields DrawIntNum,
 * DrawPossible and GetWeaponNumber, so each helper must run before its values are read.
 */
using UnityEngine;

/// <summary>
/// Weapon draw shop. WS_State 0 means idle. Any draw sets it to 1, which blocks further draws and
/// leaving to the inventory.
/// </summary>
public class Weapon_Shop : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so each newly started shop replaces the previous reference.
	/// </summary>
	public static Weapon_Shop instance;

    /// <summary>
    /// BUY_WEAPON_GOLD takes Price_Gold from gameData.gold, and the single and ten-draw gem buys
    /// take Price_Gem and Price_Gem_10X from gameData.gem.
    /// </summary>
    public int Price_Gold;    
    public int Price_Gem;
    public int Price_Gem_10X;
    public int MaxWeaponNum;

    /// <summary>
    /// Ob_GetWeapon is spawned after single draws and sent one weapon number through SetWeapon.
    /// Ob_GetWeapon_10x receives the whole ten-number array through SetWeapon_10x.
    /// </summary>
    public GameObject Ob_GetWeapon;
    public GameObject Ob_GetWeapon_10x;

    [HideInInspector]
    public int WS_State;


    /// <summary>
    /// These hold the results of the last inventory check and draw. DrawPossible says whether a
    /// slot may be written, DrawIntNum is that slot, and GetWeaponNumber is the weapon drawn. They
    /// are overwritten on every call, so a buy reads them right after the helper that set them.
    /// </summary>
    bool DrawPossible;
    int DrawIntNum;
    int GetWeaponNumber;


	// Use this for initialization
	void Start () {
		// Resets the draw state, so a newly loaded shop starts idle with no pending slot or
		// weapon.
		instance = this;
		WS_State = 0;
		DrawIntNum = 0;
		GetWeaponNumber = 0;
		DrawPossible = false;
	}
	


	void Update () {	
	}

    /// <summary>
    /// Grade odds: 0-59 gives grade 1 (60%), 60-89 gives grade 2 (30%), 90-99 gives grade 3 (10%).
    /// Random.Range with ints excludes 100.
    /// </summary>
    void CheckDraw_Gold()
    {
        int Percent = Random.Range(0, 100);

        int Grade = 0;

        if (Percent < 60)  // 60 
        {
            Grade = 1;
        }
        else if (Percent >= 60 && Percent < 90)  // 30 
        {
            Grade = 2;
        }
        else if (Percent >= 90 && Percent <= 100)  // 10 
        {
            Grade = 3;
        }

        // Grade is always 1, 2 or 3 here because Percent lies in 0..99. For example, a roll of 75
        // gives grade 2, and a weapon number of that grade is then looked up.
        GetWeaponNumber = DataBaseScript.instance.GetWeaponNumber_withGrade(Grade);

    }

    /// <summary>
    /// The grade for a gem draw comes from DataBaseScript, not from local odds.
    /// </summary>
    void CheckDraw_Gem()
    {
        int Percent = Random.Range(0, 100);

        // Each call asks DataBaseScript for a new grade, so the ten gem draws can differ in grade.
        int NewGrade = DataBaseScript.instance.GETWEAPON_GRADE_WITHGEM();


        GetWeaponNumber = DataBaseScript.instance.GetWeaponNumber_withGrade(NewGrade);
    }

    /// <summary>
    /// The grade is exactly the one passed in. Scroll type n draws grade n+1.
    /// </summary>
    void CheckDraw_Scroll(int Grade_Int_)
    {
        int Percent = Random.Range(0, 100);
        
        GetWeaponNumber = DataBaseScript.instance.GetWeaponNumber_withGrade(Grade_Int_);
    }


    /// <summary>
    /// Finds the first empty slot (value 0) among slots 0-59. The draw is allowed only when slot 50
    /// is empty.
    /// </summary>
    void CheckArrayInven_10X()
    {
        bool foundEmpty = false;
        int added_Num = 0;
        // The flag keeps only the first empty slot. For example, with slots 0-2 filled and 3
        // empty, added_Num is 3 even if later slots are empty too.
        for (int i = 0; i < 60; i++)
        {
            if (DataManager.Instance.gameData.Sword_Index[i] == 0 && foundEmpty == false)
            {
                added_Num = i;
                foundEmpty = true;
            }
        }


        // check last array 
        if (DataManager.Instance.gameData.Sword_Index[50] == 0)
        {
            // This replaces the loop's flag, so only slot 50 decides the result. If the first
            // empty slot is 3 and slot 50 is filled, no draw is made. If slot 50 is empty, the ten
            // draws go into slots 3 to 12.
            foundEmpty = true;
        }
        else
        {
            foundEmpty = false;
        }


        DrawIntNum = added_Num;
        DrawPossible = foundEmpty;
    }


    /// <summary>
    /// Finds the first empty slot among 0-59. If none is found, DrawPossible is false and
    /// DrawIntNum is 0.
    /// </summary>
    void CheckArrayInven()
    {
        bool foundEmpty = false;
        int added_Num = 0;
		// Only indexes 0-59 are searched, so Sword_Index must hold at least 60 entries.
		for (int i = 0; i < 60; i++)
        {
            if (DataManager.Instance.gameData.Sword_Index[i] == 0 && foundEmpty == false)
            {
                added_Num = i;
                foundEmpty = true;
            }
        }
       
        DrawIntNum = added_Num;
        DrawPossible = foundEmpty;


    }

	/// <summary>
	/// Public entry for ad rewards. It draws with gold odds but takes no gold.
	/// </summary>
	public void BUY_WEAPON_GOLD_UNITYADS()
    {
        // LoadData runs before every check, so gold, gems, scrolls and slots are read from
        // gameData after that load.
        DataManager.Instance.LoadData();




        // While WS_State is 1, a press does nothing at all, not even a message.
        if (WS_State == 0)
        {
            CheckArrayInven();

            if (DrawPossible)
            {
				
				CheckDraw_Gold();

                // Set before writing the result, so a second press during the reveal cannot start
                // another draw.
                WS_State = 1;

                // Written into the first free slot, and the weapon is marked as collected in
                // Weapon_Book.
                DataManager.Instance.gameData.Sword_Index[DrawIntNum] = GetWeaponNumber;
				DataManager.Instance.gameData.Weapon_Book [GetWeaponNumber] = true;
                DataManager.Instance.SaveData();


                // The reveal object is created after the local save, so the weapon is already
                // stored when it is shown.
                GameObject S_WP = Instantiate(Ob_GetWeapon) as GameObject;
                Debug.Log("Draw iTEM = " + GetWeaponNumber);
                // SendMessage without options requires a receiver, so Ob_GetWeapon must have a
                // SetWeapon handler or Unity logs an error.
                S_WP.SendMessage("SetWeapon", GetWeaponNumber);
                
                // The local save comes first, then the cloud save.
                DataManager.Instance.SaveData_Cloud();
                

            }
            else if (DrawPossible == false)
            {
				// Language entry 294 is shown with sound 2 whenever DrawPossible is false.
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }
    }


    void BUY_WEAPON_GOLD ()
    {
        DataManager.Instance.LoadData();




        if (WS_State == 0)
        {
            CheckArrayInven();

            // When both gold and space are short, only the inventory-full message is shown.
            if (DataManager.Instance.gameData.gold >= Price_Gold && DrawPossible)
            {
				
				CheckDraw_Gold();

                WS_State = 1;

                // Gold is taken after the draw is rolled and the state locked, and before both
                // saves, so the cost and the weapon are stored together.
                DataManager.Instance.gameData.gold -= Price_Gold;

                DataManager.Instance.gameData.Sword_Index[DrawIntNum] = GetWeaponNumber;
				DataManager.Instance.gameData.Weapon_Book [GetWeaponNumber] = true;
                DataManager.Instance.SaveData();


                GameObject S_WP = Instantiate(Ob_GetWeapon) as GameObject;
                Debug.Log("Draw iTEM = " + GetWeaponNumber);
                S_WP.SendMessage("SetWeapon", GetWeaponNumber);
                
                DataManager.Instance.SaveData_Cloud();
                

            }
            else if (DrawPossible == false)
            {
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
            else
            {
				// Reached only when a slot is free but gold is below Price_Gold. Language entry
				// 288 is shown instead of 294.
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(288);
                EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }
    }

    /// <summary>
    /// SCROLL_NUM 0-4 selects normal, magic, rare, unique or legend. Any other value leaves
    /// Buy_Possible false.
    /// </summary>
    void BUY_WEAPON_SCROLL ( int SCROLL_NUM )
    {
        DataManager.Instance.LoadData();


        if (WS_State == 0)
        {
            // The slot check runs before the scroll count, and both must pass before any data
            // changes.
            CheckArrayInven();

            bool Buy_Possible = false;

            // Scroll 

            switch (SCROLL_NUM)
            {
                // Each case needs at least one scroll of its own type. For example, SCROLL_NUM 3
                // passes only if Scroll_Unique is 1 or more.
                case 0:
                    if (DataManager.Instance.gameData.Scroll_Normal > 0)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 1:
                    if (DataManager.Instance.gameData.Scroll_Magic > 0)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 2:
                    if (DataManager.Instance.gameData.Scroll_Rare > 0)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 3:
                    if (DataManager.Instance.gameData.Scroll_Unique > 0)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 4:
                    if (DataManager.Instance.gameData.Scroll_Legend > 0)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
            }





            // With no scroll but free space, nothing happens and no message is shown.
            if (Buy_Possible && DrawPossible)
            {
				// The grade is SCROLL_NUM plus one, so a rare scroll (2) draws grade 3.
				CheckDraw_Scroll(SCROLL_NUM + 1);

                WS_State = 1;

                // The scroll is taken only after the draw is rolled, using the same SCROLL_NUM
                // mapping as the check above.
                switch (SCROLL_NUM)
                {
                    case 0:
                        DataManager.Instance.gameData.Scroll_Normal--;
                        break;
                    case 1:
                        DataManager.Instance.gameData.Scroll_Magic--;
                        break;
                    case 2:
                        DataManager.Instance.gameData.Scroll_Rare--;
                        break;
                    case 3:
                        DataManager.Instance.gameData.Scroll_Unique--;
                        break;
                    case 4:
                        DataManager.Instance.gameData.Scroll_Legend--;
                        break;
                }
                

                DataManager.Instance.gameData.Sword_Index[DrawIntNum] = GetWeaponNumber;
				DataManager.Instance.gameData.Weapon_Book [GetWeaponNumber] = true;
                DataManager.Instance.SaveData();
                Debug.Log("Draw Scroll iTEM = " + GetWeaponNumber);
                GameObject S_WP = Instantiate(Ob_GetWeapon) as GameObject;

                S_WP.SendMessage("SetWeapon", GetWeaponNumber);
                
                // Draws with normal scrolls are saved only locally.
                if (SCROLL_NUM != 0)
                {
                    // Scroll types 1-4 are saved to the cloud after the local save.
                    DataManager.Instance.SaveData_Cloud();
                }
            }
            else if (DrawPossible == false)
            {
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }

       
    }
	/// <summary>
	/// Ten draws for Price_Gem_10X, written into consecutive slots starting at the first empty one.
	/// </summary>
	void BUY_WEAPON_GEM_10X ()
    {
        DataManager.Instance.LoadData();

        if (WS_State == 0)
        {
            // The slot-50 rule decides here, not merely whether one slot is free.
            CheckArrayInven_10X();

            // When gems are short but space is free, no message is shown.
            if (DataManager.Instance.gameData.gem >= Price_Gem_10X && DrawPossible)
            {
                // Give WEAPON


                WS_State = 1;

                // The ten gem draws are paid once, before any of them is rolled.
                DataManager.Instance.gameData.gem -= Price_Gem_10X;
				int[] Get_Num_Array = new int[10];

				// Each pass rolls its own grade and weapon, then writes slot DrawIntNum+i. For
				// example, DrawIntNum 3 fills slots 3 to 12 in the same order as Get_Num_Array.
				for (int i = 0; i < 10; i++) {
					CheckDraw_Gem ();
					Get_Num_Array [i] = GetWeaponNumber;

					// Writes DrawIntNum+i without checking whether each slot is empty, so it
					// relies on the slot-50 rule.
					DataManager.Instance.gameData.Sword_Index [DrawIntNum + i] = Get_Num_Array [i];
					DataManager.Instance.gameData.Weapon_Book[ GetWeaponNumber ] = true;
				}

                DataManager.Instance.SaveData();
				// The ten-draw reveal gets the array in draw order, after the local save.
				GameObject S_WP = Instantiate(Ob_GetWeapon_10x) as GameObject; 
				// RequireReceiver logs an error if the spawned object has no SetWeapon_10x
				// handler.
				S_WP.SendMessage ("SetWeapon_10x", Get_Num_Array , SendMessageOptions.RequireReceiver ); 
                DataManager.Instance.SaveData_Cloud();


            }
            else if (DrawPossible == false)
            {
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }
    }

    /// <summary>
    /// Needs at least 10 scrolls of the chosen type. All ten draws use grade SCROLL_NUM+1.
    /// </summary>
    void BUY_WEAPON_SCROLL_10X(int SCROLL_NUM)
    {
        DataManager.Instance.LoadData();


        if (WS_State == 0)
        {
            // Uses the same slot-50 check as the gem ten-draw.
            CheckArrayInven_10X();

            bool Buy_Possible = false;

            // Scroll 

            switch (SCROLL_NUM)
            {
                case 0:
                    // Each scroll type needs ten scrolls here, not one. For example, nine legend
                    // scrolls leave Buy_Possible false.
                    if (DataManager.Instance.gameData.Scroll_Normal >= 10)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 1:
                    if (DataManager.Instance.gameData.Scroll_Magic >= 10)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 2:
                    if (DataManager.Instance.gameData.Scroll_Rare >= 10)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 3:
                    if (DataManager.Instance.gameData.Scroll_Unique >= 10)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
                case 4:
                    if (DataManager.Instance.gameData.Scroll_Legend >= 10)
                    {
                        Buy_Possible = true;
                    }
                    else
                    {
                        Buy_Possible = false;
                    }
                    break;
            }





            if (Buy_Possible && DrawPossible)
            {
                int[] Get_Num_Array = new int[10];
                for (int i = 0; i < 10; i++)
                {
                    // Every pass uses the same grade, so only the weapon number varies across the
                    // ten draws.
                    CheckDraw_Scroll(SCROLL_NUM + 1);

                    Get_Num_Array[i] = GetWeaponNumber;

                    // Uses the same DrawIntNum+i layout as the gem ten-draw, so ten consecutive
                    // slots from the first empty one are filled.
                    DataManager.Instance.gameData.Sword_Index[DrawIntNum + i] = Get_Num_Array[i];
                    DataManager.Instance.gameData.Weapon_Book[GetWeaponNumber] = true;
                }




                // Scrolls are taken after the draws are written but before the save, so both are
                // stored together.
                switch (SCROLL_NUM)
                {
                    case 0:
                        DataManager.Instance.gameData.Scroll_Normal -= 10;
                        break;
                    case 1:
                        DataManager.Instance.gameData.Scroll_Magic -= 10;
                        break;
                    case 2:
                        DataManager.Instance.gameData.Scroll_Rare -= 10;
                        break;
                    case 3:
                        DataManager.Instance.gameData.Scroll_Unique -= 10;
                        break;
                    case 4:
                        DataManager.Instance.gameData.Scroll_Legend -= 10;
                        break;
                }
                DataManager.Instance.SaveData();

                GameObject S_WP = Instantiate(Ob_GetWeapon_10x) as GameObject;
                S_WP.SendMessage("SetWeapon_10x", Get_Num_Array, SendMessageOptions.RequireReceiver);
                // The cloud save here runs for every scroll type, including normal scrolls, unlike
                // the single scroll draw.
                DataManager.Instance.SaveData_Cloud();
            }
            else if (DrawPossible == false)
            {
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }
    }

    void BUY_WEAPON_GEM()
    {
        DataManager.Instance.LoadData();

        if (WS_State == 0)
        {
            CheckArrayInven();

            // As with gold, a free slot but too few gems shows no message at all.
            if (DataManager.Instance.gameData.gem >= Price_Gem && DrawPossible)
            {
                // Give WEAPON

                CheckDraw_Gem();

                WS_State = 1;

                // Gems are taken after the draw and before both saves, the same order as the gold
                // path.
                DataManager.Instance.gameData.gem -= Price_Gem;

                DataManager.Instance.gameData.Sword_Index[DrawIntNum] = GetWeaponNumber;
				DataManager.Instance.gameData.Weapon_Book [GetWeaponNumber] = true;
                DataManager.Instance.SaveData();

                Debug.Log("Draw iTEM = " + GetWeaponNumber);
                GameObject S_WP = Instantiate(Ob_GetWeapon) as GameObject;
                // DontRequireReceiver lets the reveal object lack a SetWeapon handler without an
                // error being logged, unlike the gold and scroll single draws.
                S_WP.SendMessage("SetWeapon", GetWeaponNumber, SendMessageOptions.DontRequireReceiver);
                DataManager.Instance.SaveData_Cloud();


            }
            else if (DrawPossible == false)
            {
				EffectManager.instance.AudioPlay(2);
				string Sys_Print = "" + DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(Sys_Print, 6);
            }
        }
    }

    /// <summary>
    /// Leaving is blocked while a draw is running (WS_State 1).
    /// </summary>
    void toinven () {
		if (WS_State == 0)
		{
			// Application.LoadLevel loads the scene by name, so "5_Weapon" must be in the build's
			// scene list or loading fails.
			Application.LoadLevel ("5_Weapon");
		}
	}
	

}
