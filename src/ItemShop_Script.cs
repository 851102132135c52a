/*
 * Drives the item shop screen. It handles three tab groups (top, inventory, box), two
 * rewarded-video buttons with cooldown timers, scroll counts and ticket purchases. Tab changes and
 * the top and inventory selections are saved in preferences. Update refreshes the cooldown and
 * scroll labels every frame. Tab buttons work only while Weapon_Shop.WS_State is 0, so they stay
 * disabled while a draw popup is showing.
 */
using UnityEngine;

public class ItemShop_Script : MonoBehaviour {
	public static ItemShop_Script instance;

	public int State_All;
	int IS_State;
	/// <summary>
	/// Not loaded from preferences, so the box tab always opens at index 0.
	/// </summary>
	int IS_State_Box;
	public GameObject[] UI_ALL;
	public UISprite[] Sprite_UI_All;
	public GameObject[] UI_INVEN;
	public UISprite[] Sprite_UI_Inven;
	public GameObject[] UI_INVEN_BOX;
	public UISprite[] Sprite_UI_Inven_BOX;

	public GameObject[] BTN_VIDEO;
	public GameObject[] BTN_VIDEO_END;
	public UILabel[] Label_Time;
	public UILabel Label_Ticket;

	public UILabel[] Label_Scroll = new UILabel[5];

	/// <summary>
	/// Stream_On[1] controls the weapon video buttons at index 0, and Stream_On[4] controls the
	/// artifact video buttons at index 1. A false flag shows the ended button instead of the play
	/// button.
	/// </summary>
	public void Check_Video_Btn(){

		if (!DataStream_DALTERIO.instance.Stream_On [1]) {

			BTN_VIDEO[0].SetActive(false);
			BTN_VIDEO_END[0].SetActive(true);

		} else {

			BTN_VIDEO[0].SetActive(true);
			BTN_VIDEO_END[0].SetActive(false);
		}

		if (!DataStream_DALTERIO.instance.Stream_On [4]) {
			
			BTN_VIDEO[1].SetActive(false);
			BTN_VIDEO_END[1].SetActive(true);
			
		} else {
			
			BTN_VIDEO[1].SetActive(true);
			BTN_VIDEO_END[1].SetActive(false);
		}
	}

	/// <summary>
	/// Labels are updated only while their video is on cooldown; for example, 300 seconds is
	/// formatted by SecondToTime.
	/// </summary>
	void Stream_UI_Video_Time(){

		if (!DataStream_DALTERIO.instance.Stream_On [1]) {

			Label_Time [0].text = "" + DataBaseScript.instance.SecondToTime ((int)DataStream_DALTERIO.instance.Stream_Time [1]);

		}

		if (!DataStream_DALTERIO.instance.Stream_On [4]) {
			
			Label_Time [1].text = "" + DataBaseScript.instance.SecondToTime ((int)DataStream_DALTERIO.instance.Stream_Time [4]);
		}
	}

	void ViewViedeo_wp(){

		// Same gate as Artipact_Shop.Buy_Silver_Video, but applied to weapons: a nonzero
		// Sword_Index[59] shows language entry 294.
		if (Singleton<DataManager>.Instance.gameData.Sword_Index[59] == 0) {
			if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0) {

				UnityAds_Cymelix_DALTERIO.instance.ViewViedeo_Weapon ();

			} else {

				ViewViedeo_wp_end ();
			}			
		}else{
			EffectManager.instance.AudioPlay(2);
			string ErrorMessage = ""+DataTableManager.Instance.GetLanguageData(294);
			EffectManager.instance.SystemMessage(ErrorMessage,6);
		}
	}

	/// <summary>
	/// Grants the weapon through Weapon_Shop, then puts the weapon video on a 300 second cooldown
	/// and refreshes the buttons.
	/// </summary>
	public void ViewViedeo_wp_end(){

		Weapon_Shop.instance.BUY_WEAPON_GOLD_UNITYADS();
		EffectManager.instance.AudioPlay(1);
		DataStream_DALTERIO.instance.Stream_Time[1] = 300f;
		DataStream_DALTERIO.instance.Stream_On[1] = false;
		DataStream_DALTERIO.instance.Save_Data_Time();
		Check_Video_Btn();

	}

	void Awake() {
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		IS_State = PlayerPrefs.GetInt("ITEMSHOP");
		State_All = PlayerPrefs.GetInt("ITEMSHOP_ALL");
		SetUI();
		FrameManager.instance.SetFrame();
		Check_Video_Btn ();
		SetUI_Ticket ();
	}

	void Update(){
		Stream_UI_Video_Time ();
		SetUI_Box ();
	}

	void SetUI_Box(){
		Label_Scroll[0].text = ""+DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.Scroll_Normal);
		Label_Scroll[1].text = ""+DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.Scroll_Magic);
		Label_Scroll[2].text = ""+DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.Scroll_Rare);
		Label_Scroll[3].text = ""+DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.Scroll_Unique);
		Label_Scroll[4].text = ""+DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.Scroll_Legend);
	}
	
	/// <summary>
	/// For each group, every entry is hidden and tinted white, then the selected index is shown and
	/// tinted green. Each sprite array must be at least as long as its object array, and each saved
	/// index must be in range.
	/// </summary>
	void SetUI(){
		for (int a = 0; a< UI_ALL.Length; a++) {
			UI_ALL [a].SetActive (false);
			Sprite_UI_All [a].color = Color.white;
		}
		UI_ALL [State_All].SetActive (true);
		Sprite_UI_All [State_All].color = Color.green;

		for (int a = 0; a< UI_INVEN.Length; a++) {
			UI_INVEN [a].SetActive (false);
			Sprite_UI_Inven [a].color = Color.white;
		}
		UI_INVEN [IS_State].SetActive (true);
		Sprite_UI_Inven [IS_State].color = Color.green;

		for (int a = 0; a< UI_INVEN_BOX.Length; a++) {
			UI_INVEN_BOX [a].SetActive (false);
			Sprite_UI_Inven_BOX [a].color = Color.white;
		}
		UI_INVEN_BOX [IS_State_Box].SetActive (true);
		Sprite_UI_Inven_BOX [IS_State_Box].color = Color.green;
	}
	
	void SelectBtn(int i){
		if(Weapon_Shop.instance.WS_State == 0){
			EffectManager.instance.AudioPlay(0);
			IS_State = i;
			SetUI();
		}
	}
	
	void SelectBtn_Box(int i){
		if(Weapon_Shop.instance.WS_State == 0){
			EffectManager.instance.AudioPlay(0);
			IS_State_Box = i;
			SetUI();
		}
	}
	
	void SelectTopBtn(int i){
		if(Weapon_Shop.instance.WS_State == 0){
			EffectManager.instance.AudioPlay(0);
			State_All = i;
			SetUI();
		}
	}
	
	void BUY_TICKET_GEM(){
		
		// Costs 50 gems for one ticket. With fewer than 50 gems nothing happens and no sound
		// plays.
		if(Singleton<DataManager>.Instance.gameData.gem >= 50){
			
			Singleton<DataManager>.Instance.gameData.gem-=50;
			DataStream_DALTERIO.instance.Now_Ticket_BR++;
			DataStream_DALTERIO.instance.Save_Data_Time_Ticket();
			SetUI_Ticket();
			EffectManager.instance.AudioPlay(1);

		}
		
	}
	
	void SetUI_Ticket(){

		Label_Ticket.text = DataStream_DALTERIO.instance.Now_Ticket_BR + " / " + DataStream_DALTERIO.instance.Max_Ticket_BR;
	}
}
