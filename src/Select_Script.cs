/*
 * Runs a stage-select screen that reads the saved difficulty and stage from PlayerPrefs and turns
 * the stage into a page index, one page per ten stage numbers. For that page it shows the matching
 * normal and popup panels, a lock overlay and the left and right arrow buttons. Start must call
 * SetStartStage before SETMAPUI, because SETMAPUI indexes its arrays with the page that
 * SetStartStage computes. Update re-applies Select_State every frame, so topopup and tonormal only
 * need to change that flag. tostart and togame_recent write the chosen stage and load the loading
 * scene.
 */
using UnityEngine;
public class Select_Script : MonoBehaviour {

	/// <summary>
	/// Upper limit for the stage that togame_recent stores.
	/// </summary>
	public int MAXSTAGE;


	/// <summary>
	/// 0 shows UI_NORMAL and 1 shows UI_POPUP. SETUI reads it every frame.
	/// </summary>
	int	Select_State;
	/// <summary>
	/// Current page, each covering ten stage numbers. It indexes UI_N and UI_P.
	/// </summary>
	int Select_Map_State;
	public GameObject		UI_NORMAL;
	public GameObject		UI_POPUP;

	public GameObject[]		UI_N;
	public GameObject[]		UI_P;

	public GameObject		BTN_RIGHT;
	public GameObject		BTN_LEFT;

	public GameObject		OB_LOCKIMG;

	public GameObject[]		BTN_START;

	/// <summary>
	/// Expected to be 0, 1 or 2. SetDifficultUI persists it under the "difficult" key.
	/// </summary>
	public int				Select_Difficult;

	public UISprite[]		Sprite_DifficultBtn;
	public UILabel			Label_Difficult;

	void SelectDifficult(int difficulty){
		Select_Difficult = difficulty;
		SetDifficultUI ();
		EffectManager.instance.AudioPlay (0);
	}

	void SetDifficultUI(){
	

		// Each case turns one of the three buttons green and the other two white, and colours the
		// label by level. A value outside 0 to 2 leaves the sprites and label unchanged, but it is
		// still saved below.
		switch (Select_Difficult) {
		case 0:
			Sprite_DifficultBtn[0].color = Color.green;
			Sprite_DifficultBtn[1].color = Color.white;
			Sprite_DifficultBtn[2].color = Color.white;
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData (45) + string.Empty + DataTableManager.Instance.GetLanguageData (203);
			Label_Difficult.color = Color.white;
			break;
		case 1:
			Sprite_DifficultBtn[0].color = Color.white;
			Sprite_DifficultBtn[1].color = Color.green;
			Sprite_DifficultBtn[2].color = Color.white;
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData (46) + string.Empty + DataTableManager.Instance.GetLanguageData (203);
			Label_Difficult.color = Color.yellow;
			break;
		case 2:
			Sprite_DifficultBtn[0].color = Color.white;
			Sprite_DifficultBtn[1].color = Color.white;
			Sprite_DifficultBtn[2].color = Color.green;
			Label_Difficult.text = DataTableManager.Instance.GetLanguageData (47) + string.Empty + DataTableManager.Instance.GetLanguageData (203);
			Label_Difficult.color = Color.red;
			break;


		}


		// Runs on every call, so Start writes back the value it has just read.
		PlayerPrefs.SetInt ("difficult",Select_Difficult);

	}

	void SetStartStage(){

		int Select_Map = 0;
		// All three difficulty cases read the same "Stage" key. Any other difficulty value leaves
		// Select_Map at 0.
		switch (PlayerPrefs.GetInt ("difficult")) {
		case 0:
			Select_Map = PlayerPrefs.GetInt("Stage");
				break;
		case 1:
			Select_Map = PlayerPrefs.GetInt("Stage");
			break;
		case 2:
			Select_Map = PlayerPrefs.GetInt("Stage");
			break;
		}

		for (int i = 0; i < BTN_START.Length; i++) {
		}





		// Page is the stage divided by ten, capped at 19. For example, stage 37 gives page 3,
		// stage 250 gives page 19, and any negative stage gives page 0.
		if(Select_Map < 10) {Select_Map_State=0;}else
		if(Select_Map >=10 && Select_Map<20) {Select_Map_State=1;}else
		if(Select_Map >=20 && Select_Map<30) {Select_Map_State=2;}else
		if(Select_Map >=30 && Select_Map<40) {Select_Map_State=3;}else
		if(Select_Map >=40 && Select_Map<50) {Select_Map_State=4;}else
		if(Select_Map >=50 && Select_Map<60) {Select_Map_State=5;}else
		if(Select_Map >=60 && Select_Map<70) {Select_Map_State=6;}else
		if(Select_Map >=70 && Select_Map<80) {Select_Map_State=7;}else
		if(Select_Map >=80 && Select_Map<90) {Select_Map_State=8;}else
		if(Select_Map >=90 && Select_Map<100) {Select_Map_State=9;}else

		if(Select_Map >=100 && Select_Map<110) {Select_Map_State=10;}else
		if(Select_Map >=110 && Select_Map<120) {Select_Map_State=11;}else
		if(Select_Map >=120 && Select_Map<130) {Select_Map_State=12;}else
		if(Select_Map >=130 && Select_Map<140) {Select_Map_State=13;}else
		if(Select_Map >=140 && Select_Map<150) {Select_Map_State=14;}else
		if(Select_Map >=150 && Select_Map<160) {Select_Map_State=15;}else
		if(Select_Map >=160 && Select_Map<170) {Select_Map_State=16;}else
		if(Select_Map >=170 && Select_Map<180) {Select_Map_State=17;}else
		if(Select_Map >=180 && Select_Map<190) {Select_Map_State=18;}else
		if(Select_Map >=190) {Select_Map_State=19;}


	}


	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts at difficulty 0.
		Select_Difficult = PlayerPrefs.GetInt ("difficult");
		SetDifficultUI ();
		Select_State = 0;
		// Must come before SETMAPUI, which uses Select_Map_State as an array index.
		SetStartStage ();
		SETMAPUI ();
		FrameManager.instance.SetFrame ();

	}
	
	void topopup(){
	
		EffectManager.instance.AudioPlay (0);
		Select_State = 1;
	}

	void tonormal(){

		EffectManager.instance.AudioPlay (0);
		Select_State = 0;
	}

	// Update is called once per frame
	void Update () {
		SETUI ();
	}

	void SETMAPUI(){
		// The loop bound is UI_N.Length and it also indexes UI_P, so UI_P must be at least as long
		// as UI_N.
		for (int i = 0; i < UI_N.Length; i++) {
			UI_N[i].SetActive(false);
			UI_P[i].SetActive(false);
		}
		UI_N [Select_Map_State].SetActive (true);
		UI_P [Select_Map_State].SetActive (true);
		// The lock overlay and the arrows both depend on the page just selected.
		CheckNLockimg ();
		CheckRLBTN ();
	}
	void CheckNLockimg(){
		// Page n above 0 is unlocked once ClearStage reaches n*10, and page 0 is always unlocked.
		// For example, ClearStage 25 unlocks pages 0 to 2, so page 3 shows the lock.
		int ClearStage = Singleton<DataManager>.Instance.gameData.ClearStage;
		switch (Select_Map_State) {
		case 0: 
			OB_LOCKIMG.SetActive(false);
			break;
		case 1: 
			if(ClearStage >= 10){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 2: 
			if(ClearStage >= 20){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 3: 
			if(ClearStage >= 30){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 4: 
			if(ClearStage >= 40){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 5: 
			if(ClearStage >= 50){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 6: 
			if(ClearStage >= 60){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 7: 
			if(ClearStage >= 70){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 8: 
			if(ClearStage >= 80){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 9: 
			if(ClearStage >= 90){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 10: 
			if(ClearStage >= 100){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 11: 
			if(ClearStage >= 110){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 12: 
			if(ClearStage >= 120){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 13: 
			if(ClearStage >= 130){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 14: 
			if(ClearStage >= 140){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 15: 
			if(ClearStage >= 150){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 16: 
			if(ClearStage >= 160){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 17: 
			if(ClearStage >= 170){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 18: 
			if(ClearStage >= 180){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;
		case 19: 
			if(ClearStage >= 190){OB_LOCKIMG.SetActive(false);}else{OB_LOCKIMG.SetActive(true);}
			break;



		}
	}

	void CheckRLBTN(){

		// The right arrow is hidden on the last page and the left arrow on the first. btn_right
		// and btn_left have no bounds checks of their own and rely on this.
		if (Select_Map_State < (UI_N.Length - 1)) {
						BTN_RIGHT.SetActive (true);
				} else {
						BTN_RIGHT.SetActive (false);
				}

		if (Select_Map_State > 0) {
			BTN_LEFT.SetActive (true);
		} else {
			BTN_LEFT.SetActive (false);
		}
	
	}
	void SETUI(){
	
		switch (Select_State) {
		case 0:
			UI_NORMAL.SetActive(true);
			UI_POPUP.SetActive(false);
			break;
		case 1:
			UI_NORMAL.SetActive(false);
			UI_POPUP.SetActive(true);
			break;
		}
	}
	
	void btn_right ()
	{	EffectManager.instance.AudioPlay (0);
	
		Select_Map_State ++;
		SETMAPUI ();
	
	}
	
	void btn_left()
	{EffectManager.instance.AudioPlay (0);
	
		Select_Map_State --;
	
		SETMAPUI ();
	
	}
	
	
	
	/// <summary>
	/// Stores Mode 0 and the chosen stage number in PlayerPrefs, then loads the "8_Loading_togame"
	/// scene.
	/// </summary>
	void tostart (int S_Map_Number)
	{
		EffectManager.instance.AudioPlay (0);
		
		PlayerPrefs.SetInt ("Mode",0);
		PlayerPrefs.SetInt ("Stage", S_Map_Number);
		Application.LoadLevel("8_Loading_togame");
	}
	
	
	void togame_recent()
	{
	
		// Picks the stage after the last one cleared, clamped to MAXSTAGE. With MAXSTAGE 200,
		// ClearStage 41 gives 42, and ClearStage 200 gives 201, which is clamped to 200.
		int CSTAGE = Singleton<DataManager>.Instance.gameData.ClearStage + 1;
		EffectManager.instance.AudioPlay (0);
		PlayerPrefs.SetInt ("Mode",0);
		if (CSTAGE < MAXSTAGE) {
						PlayerPrefs.SetInt ("Stage", CSTAGE);
				} else {
			PlayerPrefs.SetInt ("Stage", MAXSTAGE);
				}
		Application.LoadLevel("8_Loading_togame");
	
	}


}
