/*
 * Drives the stage-select screen. Awake restores difficulty and stage from PlayerPrefs, locks
 * difficulties the saved progress has not reached, then builds the UI. Selectmap_State picks the
 * map list (0), a stage popup (1) or the boss popup (2), and State_Boss picks one boss page. The
 * button handlers change this state and redraw, or write PlayerPrefs and load the loading scene.
 */
using UnityEngine;
public class SelectMap_New : MonoBehaviour {

	public static SelectMap_New instance;
	//Stream
	[HideInInspector]
	public int Selectmap_State;
	[HideInInspector]
	public int SelectedMap;
	[HideInInspector]
	public int Diffi;
	[HideInInspector]
	public int MaxMap;
	[HideInInspector]
	public int NowMap;
	//Label
	public UILabel Label_Difficult;
	//Object
	public GameObject UI_WORLDMAP_ALL;
	public GameObject OB_worldmap_Pos;
	public GameObject UI_POPUP;
	public GameObject UI_POPUP_BOSS;
	//Collider
	public BoxCollider ColliderScroll_Par;
	public BoxCollider[] ColliderScroll;
	//GAmeObject
	public GameObject[] UI_SelectMapBtn;
	//Button
	public GameObject BTN_DIFFIBTN;
	public UISprite[] Sprite_DiffiBtn;
	//PopUpUI_SelctMap
	public GameObject[] UI_STAGESELECT;
	//Pos
	public float[] POS_Y_SCROLL;
	public GameObject OB_LOCK_HARD;
	public GameObject OB_LOCK_HELL;
	public Collider Collider_Lock_Hard;
	public Collider Collider_Lock_Hell;
	//bOSS
	[HideInInspector]
	public int State_Boss;
	public GameObject btn_right_boss;
	public GameObject btn_left_boss;
	public GameObject[] UI_BOSS_INVEN;
	public UILabel Label_Boss;
	public UILabel Label_Boss_Ticket;
	private string BR_Ticket_String;
	/// <summary>
	/// Check_Hard_Hell must run before SET_UI_Diffi, because it can reset Diffi, and SET_UI_Diffi
	/// uses Diffi as an index into Sprite_DiffiBtn and to choose MaxMap.
	/// </summary>
	void Awake () {
		instance = this;
		Selectmap_State = 0;
		Diffi = PlayerPrefs.GetInt ("difficult");
		MaxMap = 0;
		NowMap = PlayerPrefs.GetInt ("Stage");
		State_Boss = 0;
		SelectedMap = 0;
		Check_Hard_Hell ();
		SetUI ();
		
		SET_UI_Diffi ();
		SETUI_WORLDMAP_ONOFF ();
		SetScrollPos ();
	}
	void Update(){
		Check_UI_Stream ();
	}
	void Check_UI_Stream(){
		// Runs every frame, so the ticket count and the time shown with it stay current; the
		// remaining time is cut to whole seconds before formatting.
		BR_Ticket_String = " ("+DataBaseScript.instance.SecondToTime((int)DataStream_DALTERIO.instance.Stream_Time_Ticket_Br)+")";
		Label_Boss_Ticket.text = DataStream_DALTERIO.instance.Now_Ticket_BR + " / " + DataStream_DALTERIO.instance.Max_Ticket_BR +BR_Ticket_String;
	}
	void Check_Hard_Hell(){
		// Difficulty 1 unlocks at ClearStage 220 or more, and difficulty 2 at eventClear[1] 220 or
		// more. When difficulty 1 is locked, Diffi becomes 0 whatever it was.
		if(Singleton<DataManager>.Instance.gameData.ClearStage >= 220){
			OB_LOCK_HARD.SetActive(false);
			Collider_Lock_Hard.enabled = true;
		}
		else{
			OB_LOCK_HARD.SetActive(true);
			Collider_Lock_Hard.enabled = false;
			Diffi = 0;
		}
		if(Singleton<DataManager>.Instance.gameData.eventClear[1] >= 220){
			OB_LOCK_HELL.SetActive(false);
			Collider_Lock_Hell.enabled = true;
		}
		else{
			OB_LOCK_HELL.SetActive(true);
			Collider_Lock_Hell.enabled = false;
			// Only difficulty 2 is reset here, so a saved difficulty 1 survives when just the
			// third mode is locked.
			if(Diffi == 2){
				Diffi = 0;
			}

		}
	}
	void SetScrollPos(){
		// Each scroll position covers ten stages: NowMap 25 gives (24)/10 = 2, and NowMap 0 gives
		// -1/10 = 0 because C# division truncates toward zero. POS_Y_SCROLL needs an entry for the
		// largest result.
		int TempMapPosNum = (NowMap -1)/10;
		Debug.Log ("POS : " + TempMapPosNum);
		Debug.Log ("NOWSTAGE : " + NowMap);
		OB_worldmap_Pos.transform.localPosition = new Vector3 (0.0f,POS_Y_SCROLL[TempMapPosNum],0.0f);
	}
	void SetUI(){
		switch(Selectmap_State){
		case 0:
			// ColliderScroll is indexed with UI_SelectMapBtn's length, so it needs at least as
			// many entries.
			for(int i=0; i<UI_SelectMapBtn.Length ; i++){
				ColliderScroll[i].enabled = true;
				UI_SelectMapBtn[i].SetActive(true);
			}
			ColliderScroll_Par.enabled = true;
			BTN_DIFFIBTN.SetActive(true);
			UI_POPUP.SetActive(false);
			UI_POPUP_BOSS.SetActive (false);
			break;
		case 1:
			for(int i=0; i<UI_SelectMapBtn.Length ; i++){
				ColliderScroll[i].enabled = false;
				UI_SelectMapBtn[i].SetActive(false);
			}
			ColliderScroll_Par.enabled = false;
			SET_UI_POPUPUI();
			BTN_DIFFIBTN.SetActive(false);
			UI_POPUP.SetActive(true);
			UI_POPUP_BOSS.SetActive (false);
			break;
		case 2:
			for(int i=0; i<UI_SelectMapBtn.Length ; i++){
				ColliderScroll[i].enabled = false;
				UI_SelectMapBtn[i].SetActive(false);
			}
			ColliderScroll_Par.enabled = false;
			BTN_DIFFIBTN.SetActive(false);
			UI_POPUP.SetActive(false);
			UI_POPUP_BOSS.SetActive (true);
			break;
		}
		// Every boss page is hidden, then only State_Boss is shown. The left arrow appears only
		// above page 0 and the right arrow only before the last page.
		for (int i=0; i<UI_BOSS_INVEN.Length; i++) {
			UI_BOSS_INVEN[i].SetActive (false);	
		}
		UI_BOSS_INVEN [State_Boss].SetActive (true);
		if (State_Boss > 0) {
			btn_left_boss.SetActive(true);		
		} else {
			btn_left_boss.SetActive(false);		
		}
		if (State_Boss < UI_BOSS_INVEN.Length - 1) {
			btn_right_boss.SetActive(true);
		} else {
			btn_right_boss.SetActive(false);
		}
	}

	void SET_UI_POPUPUI(){
		for(int i=0 ; i < UI_STAGESELECT.Length ; i++){
			UI_STAGESELECT[i].SetActive(false);
		}
		// SelectedMap, set by tomap, must index UI_STAGESELECT.
		UI_STAGESELECT[SelectedMap].SetActive (true);
	}
	void SET_UI_Diffi(){
		for(int i=0;i<Sprite_DiffiBtn.Length;i++){
			Sprite_DiffiBtn[i].color = Color.white;
		}
		// Sprite_DiffiBtn is expected to be ordered by difficulty. The chosen one turns green and
		// the rest white.
		Sprite_DiffiBtn[Diffi].color = Color.green;
		switch(Diffi)
		{
		case 0:
			// MaxMap takes each mode's own progress: ClearStage for 0, eventClear[1] for 1,
			// eventClear[2] for 2.
			MaxMap =  Singleton<DataManager>.Instance.gameData.ClearStage;		
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData(45) + string.Empty + DataTableManager.Instance.GetLanguageData(203);
			Label_Difficult.color = Color.white;
			break;
		case 1:
			MaxMap =  Singleton<DataManager>.Instance.gameData.eventClear[1];		
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData(46) + string.Empty + DataTableManager.Instance.GetLanguageData(203);
			Label_Difficult.color = Color.yellow;
			break;
		case 2:
			MaxMap =  Singleton<DataManager>.Instance.gameData.eventClear[2];		
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData(47) + string.Empty + DataTableManager.Instance.GetLanguageData(203);
			Label_Difficult.color = Color.red;
			break;
		}
	}
	void SETUI_WORLDMAP_ONOFF(){
		// Turning the world map off and on makes its children's OnDisable and OnEnable handlers
		// run again after a difficulty change.
		UI_WORLDMAP_ALL.SetActive (false);
		UI_WORLDMAP_ALL.SetActive (true);
	}

	//BUTTON_FUNC
	void toboss_popup() {
		EffectManager.instance.AudioPlay (0);	
		Selectmap_State = 2;
		SetUI ();
	}
	void tomap(int selectnum_){
		EffectManager.instance.AudioPlay (0);
		Selectmap_State = 1;
		SelectedMap = selectnum_;
		SetUI ();
	}
	/// <summary>
	/// Changing difficulty re-highlights the buttons, refreshes the world map and moves the scroll,
	/// but leaves Selectmap_State unchanged.
	/// </summary>
	void todiffi(int diffinum_){
		EffectManager.instance.AudioPlay (0);	
		Diffi = diffinum_;
		SET_UI_Diffi ();
		SETUI_WORLDMAP_ONOFF ();
		SetScrollPos ();
	}
	void tox(){
		EffectManager.instance.AudioPlay (0);	
		Selectmap_State = 0;
		SetUI ();
	}
	void tostart(int S_Map_Number){
		EffectManager.instance.AudioPlay (0);
		// Mode 0 marks a normal stage run. The scene to load reads these PlayerPrefs keys.
		PlayerPrefs.SetInt ("Mode",0);
		PlayerPrefs.SetInt ("Stage", S_Map_Number);
		PlayerPrefs.SetInt("difficult", Diffi);
		PlayerPrefs.SetInt("play10x",  0);
		Application.LoadLevel("8_Loading_togame");		
	}
	void tostart_boss(int s_m_numb_){
		// With no boss ticket left the handler does nothing: no sound, no prefs, no scene load.
		if (DataStream_DALTERIO.instance.Now_Ticket_BR > 0) {
			EffectManager.instance.AudioPlay (0);	
			PlayerPrefs.SetInt ("Mode", 1);
			PlayerPrefs.SetInt ("Stage_Boss", s_m_numb_);
			PlayerPrefs.SetInt ("difficult", Diffi);
			PlayerPrefs.SetInt ("play10x", 0);
			Application.LoadLevel ("8_Loading_togame");
		}
	}
	void torank() {
		SocialManager.instance.ShowRanks ();
	}
	void to_right_boss() {
		EffectManager.instance.AudioPlay (0);	
		State_Boss++;
		SetUI ();
	}
	void to_left_boss() {
		EffectManager.instance.AudioPlay (0);	
		State_Boss--;
		SetUI ();
	}
}
