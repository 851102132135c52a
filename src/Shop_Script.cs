/*
 * Runs a shop screen with tabs, gem-to-gold exchange at four fixed gem prices, nine Google Play
 * in-app products and a rewarded video that grants gems and then waits out a cooldown. Start
 * chooses the billing key and product IDs from Main_Vip according to its Vip flag. It sends the
 * IDs to a listener object, initializes GoogleIAB, queries the inventory and then refreshes the
 * button states. A purchase goes through GoogleIAB.purchaseProduct, or straight to BuySuccess in
 * TestMode. Every grant path reloads the saved game data, changes it and saves it again. Awake
 * publishes the component through the static instance.
 */
using UnityEngine;

public class Shop_Script : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it holds the most recently awakened shop.
	/// </summary>
	public static Shop_Script instance;

	/// <summary>
	/// When set, purchase_inapp skips Google billing and grants the item at once.
	/// </summary>
	public bool TestMode;

	public UISprite[]  SPRITE_BTN;
	public GameObject[] UI_SHOP;
	public GameObject[] UI_SpeacialInapp;

	/// <summary>
	/// Index of the active tab, shared by SPRITE_BTN and UI_SHOP. Its initial value comes from the
	/// PlayerPrefs key "SHOP".
	/// </summary>
	int		Shop_State;
	/// <summary>
	/// Gold amounts for the four exchange packs, in order of the gem prices 20, 100, 500 and 1000.
	/// </summary>
	public int[] BUYGOLD = new int[4]; 


	public UILabel[] Label_GoldBuy = new UILabel[4];
	public UISprite[] Sprite_GoldBuy = new UISprite[4];

	public GameObject[] INAPP_BTN;
	public GameObject[] INAPP_BUYED;

	
	public GameObject[] BTN_VIDEO;
	public GameObject[] BTN_VIDEO_END;
	public UILabel[]		Label_Time;

	
	public GameObject SEND_ANDROID_LISTENSER;

	
	public string INAPP_KEY = string.Empty;
	/// <summary>
	/// Product IDs copied from Main_Vip in Start. Only the first nine are queried and purchased,
	/// and the source array may hold at most ten entries.
	/// </summary>
	public string[] INAPP_STRING = new string[10];

	
	/// <summary>
	/// Each pack is drawn at full alpha when the gem balance covers its price in GetGold, and at
	/// 0.35 otherwise. For example, 150 gems makes packs 0 and 1 full and dims packs 2 and 3.
	/// </summary>
	public void Check_Gold_Buy_Alpha()
	{
		if (Singleton<DataManager>.Instance.gameData.gem >= 20) { 
			Sprite_GoldBuy [0].alpha = 1.0f;
		} else {
			Sprite_GoldBuy[0].alpha = 0.35f;
		}

		if (Singleton<DataManager>.Instance.gameData.gem >= 100) { 
			Sprite_GoldBuy [1].alpha = 1.0f;
		} else {
			Sprite_GoldBuy [1].alpha = 0.35f;
		}

		if (Singleton<DataManager>.Instance.gameData.gem >= 500) { 
			Sprite_GoldBuy [2].alpha = 1.0f;
		} else {
			Sprite_GoldBuy [2].alpha = 0.35f;
		}

		if (Singleton<DataManager>.Instance.gameData.gem >= 1000) { 
			Sprite_GoldBuy [3].alpha = 1.0f;
		} else {
			Sprite_GoldBuy [3].alpha = 0.35f;
		}


	}

	public void Check_Video_Btn()
	{
		// A false Stream_On[0] means the video is cooling down, so the finished button replaces
		// the watch button.
		if (!DataStream_DALTERIO.instance.Stream_On[0]) {
			BTN_VIDEO[0].SetActive(false);
			BTN_VIDEO_END[0].SetActive(true);		
						
		} else {
			BTN_VIDEO[0].SetActive(true);
			BTN_VIDEO_END[0].SetActive(false);
		}
	}


	void Stream_UI_Video_Time(){

		if (!DataStream_DALTERIO.instance.Stream_On[0]){
			// Updated only during the cooldown. Stream_Time[0] is truncated to whole seconds
			// before SecondToTime formats it.
			Label_Time[0].text = string.Empty + DataBaseScript.instance.SecondToTime((int)DataStream_DALTERIO.instance.Stream_Time[0]);
			
		}
		
	}


	 
	void ViewViedeo_gem(){
		// After in-app product 4 has been bought, the reward is granted without showing an ad.
		if (Singleton<DataManager>.Instance.gameData.INAPP [4] == 0) {
						UnityAds_Cymelix_DALTERIO.instance.ViewViedeo_Shop_Gem ();
						
				} else {
			ViewViedeo_gem_end ();
				}
		
	}

	public void ViewViedeo_gem_end(){
		
					// Reloads before adding gems so the change is made to the stored data that
					// SaveData then writes.
					Singleton<DataManager>.Instance.LoadData ();
					Singleton<DataManager>.Instance.gameData.gem += 20;
					Singleton<DataManager>.Instance.SaveData ();
		EffectManager.instance.SystemMessage_gem("+20");
		EffectManager.instance.AudioPlay (1);
		// Starts a 600-second cooldown and saves the timer state. Check_Video_Btn then switches to
		// the finished button.
		DataStream_DALTERIO.instance.Stream_Time [0] = 600f;
		DataStream_DALTERIO.instance.Stream_On [0] = false;
		DataStream_DALTERIO.instance.Save_Data_Time ();
		Check_Video_Btn ();
	}

	private void RewardSetting(){

		// Each label shows "+", the gold amount formatted by Get_String_Number_Gold, and "G".
		Label_GoldBuy [0].text = "+" + DataBaseScript.instance.Get_String_Number_Gold (BUYGOLD [0]) + "G";
		Label_GoldBuy [1].text = "+" + DataBaseScript.instance.Get_String_Number_Gold (BUYGOLD [1]) + "G";
		Label_GoldBuy [2].text = "+" + DataBaseScript.instance.Get_String_Number_Gold (BUYGOLD [2]) + "G";
		Label_GoldBuy [3].text = "+" + DataBaseScript.instance.Get_String_Number_Gold (BUYGOLD [3]) + "G";

	}

	private int CheckWeaponGrade()
	{
		int WEAPONINDEX = Singleton<DataManager>.Instance.gameData.Sword_Index [0];
		int RARE = DataTableManager.Instance.refWeapon [WEAPONINDEX].ITEM_RARITY;
		Debug.Log ("RARE : " + RARE);
	
		return RARE;




	}

	public void Check_InAPP_Btn()
	{
		// Products 4 to 8 each have a buy button and a bought marker, and a nonzero purchase count
		// swaps one for the other. Owning product 4 also hides the banner.
		if (Singleton<DataManager>.Instance.gameData.INAPP [4] == 0) { 
			INAPP_BTN [0].SetActive (true);
			INAPP_BUYED [0].SetActive (false);
		} else {
			INAPP_BTN [0].SetActive (false);
			INAPP_BUYED [0].SetActive (true);
			FullAD_InGame_DALTERIO.instance.HideBanner ();
		}

		if (Singleton<DataManager>.Instance.gameData.INAPP [5] == 0) {
			INAPP_BTN [1].SetActive (true);
			INAPP_BUYED [1].SetActive (false);
		} else {
			INAPP_BTN [1].SetActive (false);
			INAPP_BUYED [1].SetActive (true);
		} 
		 
		if (Singleton<DataManager>.Instance.gameData.INAPP [6] == 0) {
			INAPP_BTN [2].SetActive (true);
			INAPP_BUYED [2].SetActive (false);
		} else {
			INAPP_BTN [2].SetActive (false);
			INAPP_BUYED [2].SetActive (true);
		}

		if (Singleton<DataManager>.Instance.gameData.INAPP [7] == 0) {
			INAPP_BTN [3].SetActive (true);
			INAPP_BUYED [3].SetActive (false);
		} else {
			INAPP_BTN [3].SetActive (false);
			INAPP_BUYED [3].SetActive (true);
			
		}

		if (Singleton<DataManager>.Instance.gameData.INAPP [8] == 0) {
			INAPP_BTN [4].SetActive (true);
			INAPP_BUYED [4].SetActive (false);
		} else {
			INAPP_BTN [4].SetActive (false);
			INAPP_BUYED [4].SetActive (true);
		} 

	 

		
	}





	// Use this for initialization
	void Awake () {
		instance = this;
	}
	
	void Start () {
		// A missing "SHOP" key yields tab 0.
		Shop_State = PlayerPrefs.GetInt ("SHOP");
		SetUI ();
		RewardSetting ();

		// VIP users get the VIP key and product list, and everyone else gets the normal ones.
		if (Main_Vip.instance.Vip) {
			INAPP_KEY = Main_Vip.instance.KEY_INAPP_VIP;
			for(int i = 0; i<Main_Vip.instance.INAPP_STRING_VIP.Length; i++) {
				INAPP_STRING[i] = Main_Vip.instance.INAPP_STRING_VIP[i];
			}
		} else {
			INAPP_KEY = Main_Vip.instance.KEY_INAPP;
			for(int i = 0; i<Main_Vip.instance.INAPP_STRING.Length; i++) {
				INAPP_STRING[i] = Main_Vip.instance.INAPP_STRING[i];
			}
		}



		// With DontRequireReceiver, nothing fails if no component handles GETSTRING_INAPP.
		SEND_ANDROID_LISTENSER.SendMessage("GETSTRING_INAPP", INAPP_STRING,SendMessageOptions.DontRequireReceiver);
		
		string public_key = string.Empty + INAPP_KEY;

		// Billing is initialized with the key before the inventory query for the nine product IDs.
		GoogleIAB.init( public_key );

		string[] SKUs = {INAPP_STRING[0],INAPP_STRING[1],INAPP_STRING[2],INAPP_STRING[3],INAPP_STRING[4],INAPP_STRING[5],INAPP_STRING[6],INAPP_STRING[7],INAPP_STRING[8]};
		GoogleIAB.queryInventory(SKUs);

		FrameManager.instance.SetFrame ();	
		// Button states are set from saved purchases and the video timer only after setup is done.
		Check_InAPP_Btn ();
		Check_Video_Btn ();
			Check_Gold_Buy_Alpha ();
		
	}
	
	// Update is called once per frame
	void Update () {

		// Keeps the cooldown label counting down every frame.
		Stream_UI_Video_Time ();

	}
	
	private void SetUI()	{
		
		// Uses SPRITE_BTN.Length as the bound for UI_SHOP as well, then highlights and shows only
		// the tab at Shop_State.
		for (int i = 0; i < SPRITE_BTN.Length; i++)
		{
			SPRITE_BTN[i].color = Color.white;	
			UI_SHOP[i].SetActive(false);
		}
		SPRITE_BTN[Shop_State].color = Color.green;
		UI_SHOP[Shop_State].SetActive(true);

	}
	

 
	void purchase_inapp (int i)
	{

		// An index outside 0 to 8 buys nothing, but the click sound still plays.
		if (!TestMode) { 
						switch (i) {
				case 0:
						GoogleIAB.purchaseProduct (INAPP_STRING[0]);
						break;
				case 1:
						GoogleIAB.purchaseProduct (INAPP_STRING[1]);
						break;
				case 2:
						GoogleIAB.purchaseProduct (INAPP_STRING[2]);
						break;
				case 3:
					GoogleIAB.purchaseProduct (INAPP_STRING[3]);
					break;
				case 4:
					GoogleIAB.purchaseProduct (INAPP_STRING[4]);
					break;
				case 5:
					GoogleIAB.purchaseProduct (INAPP_STRING[5]);
					break;
				case 6:
					GoogleIAB.purchaseProduct (INAPP_STRING[6]);
					break;
				case 7:
					GoogleIAB.purchaseProduct (INAPP_STRING[7]);
					break;
				case 8:
					GoogleIAB.purchaseProduct (INAPP_STRING[8]);
					break;
				
					}
				} else {
					BuySuccess(i);
				}

		EffectManager.instance.AudioPlay (0);


	}

	public void BuySuccess(int itemnum){
				// Reloads the saved data before granting. Products 0 to 3, 5 and 6 add gems.
				// Product 4 sets Pet_Have[3]. Product 7 adds gems and silver keys, and product 8
				// adds gems and gold keys.
				Singleton<DataManager>.Instance.LoadData ();
				switch (itemnum) {
						case 0:
					Singleton<DataManager>.Instance.gameData.gem += 200;	
					EffectManager.instance.SystemMessage_gem ("+200");			
						break;
						case 1:
					Singleton<DataManager>.Instance.gameData.gem += 550;	
					EffectManager.instance.SystemMessage_gem ("+550");		
						break;
				case 2:
					Singleton<DataManager>.Instance.gameData.gem += 2400;	
					EffectManager.instance.SystemMessage_gem ("+2400");	
					break;
				case 3:
					Singleton<DataManager>.Instance.gameData.gem += 6500;	
					EffectManager.instance.SystemMessage_gem ("+6500");	
					break;
				case 4:
					EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(291),1);
					Singleton<DataManager>.Instance.gameData.Pet_Have[3] = true;
					break;
				case 5:
					Singleton<DataManager>.Instance.gameData.gem += 2000;	
					EffectManager.instance.SystemMessage_gem ("+2000");	
					break;
				case 6:
					Singleton<DataManager>.Instance.gameData.gem += 20000;	
					EffectManager.instance.SystemMessage_gem ("+20000");	
					break;

				case 7:
					Singleton<DataManager>.Instance.gameData.gem += 500;
					Singleton<DataManager>.Instance.gameData.s_key += 100;
					EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(291),1);
					break;
				case 8:
					Singleton<DataManager>.Instance.gameData.gem += 3000;	
					Singleton<DataManager>.Instance.gameData.g_key += 50;
					EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(291),1);
					break;

				
					}

				// Counts purchases per product. Check_InAPP_Btn treats any nonzero count at
				// indexes 4 to 8 as owned.
				Singleton<DataManager>.Instance.gameData.INAPP [itemnum] ++;
		Singleton<DataManager>.Instance.SaveData ();
				EffectManager.instance.AudioPlay (1);
				Check_InAPP_Btn ();
		Check_Gold_Buy_Alpha ();
		}

	public void Get_GoldKey(int key_numb_)
	{
		
		// Reloads, adds key_numb_ gold keys, saves, then plays the sound and shows the message.
		Singleton<DataManager>.Instance.LoadData ();



		Singleton<DataManager>.Instance.gameData.g_key += key_numb_;
		Singleton<DataManager>.Instance.SaveData ();
		EffectManager.instance.AudioPlay (1);
		EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(291),1);
	}

	public void Get_SilverKey(int key_numb_)
	{

		// Same sequence as Get_GoldKey, but for silver keys.
		Singleton<DataManager>.Instance.LoadData ();
 



		Singleton<DataManager>.Instance.gameData.s_key += key_numb_;
		Singleton<DataManager>.Instance.SaveData ();
		EffectManager.instance.AudioPlay (1);
		EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(291),1);
	}
	
	 void GetGold(int gold_num)
	{
		Singleton<DataManager>.Instance.LoadData ();
		// Exchange is offered only while gold is below MAX_HAVE_GOLD. Without enough gems for the
		// pack, nothing changes and the alpha is refreshed.
		if (Singleton<DataManager>.Instance.gameData.gold < DataBaseScript.instance.MAX_HAVE_GOLD) {

						// For example, 120 gems with pack 1 leaves 20 gems and adds BUYGOLD[1]
						// gold, and saving happens only on success.
						switch (gold_num) {
						case 0:
								if (Singleton<DataManager>.Instance.gameData.gem >= 20) {
										Singleton<DataManager>.Instance.gameData.gem -= 20;
										Singleton<DataManager>.Instance.gameData.gold += BUYGOLD [0];
										Singleton<DataManager>.Instance.SaveData ();
										EffectManager.instance.AudioPlay (1);
										EffectManager.instance.SystemMessage_gold ("+" + BUYGOLD [0]);
								} else {
										
								}
								break;
						case 1:
								if (Singleton<DataManager>.Instance.gameData.gem >= 100) {
										Singleton<DataManager>.Instance.gameData.gem -= 100;
										Singleton<DataManager>.Instance.gameData.gold += BUYGOLD [1];
										Singleton<DataManager>.Instance.SaveData ();
										EffectManager.instance.AudioPlay (1);
										EffectManager.instance.SystemMessage_gold ("+" + BUYGOLD [1]);
								} else {
										
								}
								break;
						case 2:
								if (Singleton<DataManager>.Instance.gameData.gem >= 500) {
										Singleton<DataManager>.Instance.gameData.gem -= 500;
										Singleton<DataManager>.Instance.gameData.gold += BUYGOLD [2];
										Singleton<DataManager>.Instance.SaveData ();
										EffectManager.instance.AudioPlay (1);
										EffectManager.instance.SystemMessage_gold ("+" + BUYGOLD [2]);
								} else {
										
								}
								break;
						case 3:
								if (Singleton<DataManager>.Instance.gameData.gem >= 1000) {
										Singleton<DataManager>.Instance.gameData.gem -= 1000;
										Singleton<DataManager>.Instance.gameData.gold += BUYGOLD [3];
										Singleton<DataManager>.Instance.SaveData ();
										EffectManager.instance.AudioPlay (1);
										EffectManager.instance.SystemMessage_gold ("+" + BUYGOLD [3]);
								} else {
										
								}
								break;
						}

			Check_Gold_Buy_Alpha ();
				}
	}
	
	void SelectBtn(int i)
	{
		
		// Switches the tab, and SetUI redraws the highlights and panels.
		Shop_State = i;
		SetUI ();
		EffectManager.instance.AudioPlay (0);
	}
	
	void torestore()
	{
		
	}
	
	
	
	
	
}
