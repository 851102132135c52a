/*
 * Drives the lobby screen. A single integer, Lobby_State, selects which one of ten panels is
 * visible, and the 3D player is shown only in state 0; SetUI applies that choice again every frame
 * from Update. The button handlers set Lobby_State, load another scene, open a URL, or flip a
 * PlayerPrefs option and then redraw the option sprites through Check_OnOff_UI. Start reads the
 * saved settings, may raise the review popup and reports achievements. Cloud save and load use
 * Play Games snapshots: a request puts the lobby in the loading state, and the subscribed events
 * return it to the normal state or reload the scene.
 */
using UnityEngine;
using System.Collections;

public class Lobby_Script : MonoBehaviour {


	public	string		URL_MOREGAMES;
	public	string		URL_FACEBOOK;
	public	string		URL_COMMU;
	public	string		URL_NAVER;
	/// <summary>
	/// Start overwrites this from Main_Vip, so a value set in the Inspector is not used.
	/// </summary>
	public	string		URL_REVIEW;


	public	GameObject	PLAYER3DOB;
	public	GameObject	UI_NORMAL;
	public	GameObject	UI_OPTION;
	public	GameObject	UI_GPC;
	public	GameObject	UI_REVIEW;
	public	GameObject	UI_EXIT;
	public	GameObject	UI_SAVE_INVEN;
	public	GameObject	UI_SAVE;
	public	GameObject	UI_LOAD;
	public	GameObject	UI_LOADING;
	public	GameObject	UI_VIEWADS;
	
	public	UISprite	SPRITE_BGM;
	public	UISprite	SPRITE_EFFECT;
	public	UISprite	SPRITE_ITEMFAST;
	public	UISprite	SPRITE_BANNER;
	public	UISprite[]	SPRITE_FPS;


	/// <summary>
	/// Selects the visible panel in SetUI: 0 normal, 1 options, 2 GPC, 3 review, 4 exit, 5 save
	/// inventory, 6 save, 7 load, 8 loading, 12 ads popup. A value without a case leaves the panels
	/// as they were.
	/// </summary>
	private int			Lobby_State;
	/// <summary>
	/// Holds 0 or 1, read from the INFOR_STATE pref; it chooses which of the two UI_INFOR_SIDE
	/// objects shows and whether the aim circle is visible.
	/// </summary>
	private int			Infor_State;
	public	GameObject[] UI_INFOR_SIDE;
	public	GameObject	UI_ARROW_AIM_CIRCLE;


	public GameObject[]		Glow_Language;
	/// <summary>
	/// Index 0 shows while GET_VIP_ITEM is false, and index 1 shows once it is true.
	/// </summary>
	public GameObject[]		BTN_VIP;

	/// <summary>
	/// Adds 500 gems on every call and sets GET_VIP_ITEM before SaveData, so both changes are
	/// stored together; SetUI_Vip then swaps BTN_VIP[0] for BTN_VIP[1].
	/// </summary>
	public void toget_vip()
	{
		Singleton<DataManager>.Instance.gameData.gem	+= 500;
		Singleton<DataManager>.Instance.gameData.GET_VIP_ITEM = true;
		Singleton<DataManager>.Instance.SaveData();
		EffectManager.instance.SystemMessage_gem("+500");
		EffectManager.instance.AudioPlay(1);
		SetUI_Vip();
	}

	void SetUI_Vip()
	{
		if(Singleton<DataManager>.Instance.gameData.GET_VIP_ITEM == true)
		{
			BTN_VIP[0].SetActive(false);
			BTN_VIP[1].SetActive(true);
		}
		else
		{
			BTN_VIP[0].SetActive(true);
			BTN_VIP[1].SetActive(false);
		}
	}


	void Start () 
	{
		// Uses the first review link from the VIP list or the normal list, so Main_Vip.instance
		// must already exist when the lobby starts.
		if(Main_Vip.instance.Vip == true)
		{
			URL_REVIEW = Main_Vip.instance.URL_REVIEW_VIP[0];
		}
		else
		{
			URL_REVIEW = Main_Vip.instance.URL_REVIEW_N[0];
		}




		// A missing INFOR_STATE key reads as 0, so side panel 0 and the aim circle show by
		// default.
		Infor_State		=	PlayerPrefs.GetInt("INFOR_STATE");
		SetUI_Infor_Side();

		// This must be reset before CheckReview, which may raise it to 3; in the other order the
		// review popup would never show.
		Lobby_State		=	0;
		Check_OnOff_UI();
		CheckReview();
		FrameManager.instance.SetFrame();
		CheckAchieve_All();
		Set_Language_UI();
		SetUI_Vip();
	}


	void Set_Language_UI()
	{
		for(int i = 0 ;i < Glow_Language.Length ; i++)
		{
			Glow_Language[i].SetActive(false);
		}
		// The Language pref is used directly as an index, so it must stay below
		// Glow_Language.Length; Main_DataReset resets values of 8 or more to 0.
		Glow_Language[PlayerPrefs.GetInt("Language")].SetActive(true);
	}

	void CheckReview()
	{
		// Random.Range with ints returns 0 to 99, so NumbGet <= 30 passes for 31 of 100 values,
		// about 31% per lobby start. Example: REVIEW 0, ClearStage 5 and NumbGet 30 show the
		// popup, while NumbGet 31 or ClearStage 4 do not.
		int NumbGet	= Random.Range(0, 100);
		if(PlayerPrefs.GetInt("REVIEW")	== 0 && NumbGet <= 30 && Singleton<DataManager>.Instance.gameData.ClearStage >= 5)
		{
			Lobby_State		=	3;
		}
	}
	
	void Check_OnOff_UI()
	{
		// bgmoff and effectoff store 1 for off, while ITEMFAST and banner_type below store 1 for
		// on, so their sprite names are swapped.
		if(PlayerPrefs.GetInt("bgmoff")	== 0)
		{
			SPRITE_BGM.spriteName		=	"BTN_ON";
		}
		else
		{
			SPRITE_BGM.spriteName		=	"BTN_OFF";
		}

		if(PlayerPrefs.GetInt("effectoff")	== 0)
		{
			SPRITE_EFFECT.spriteName		=	"BTN_ON";
		}
		else
		{
			SPRITE_EFFECT.spriteName		=	"BTN_OFF";
		}

		if(PlayerPrefs.GetInt("ITEMFAST")	== 0)
		{
			SPRITE_ITEMFAST.spriteName		=	"BTN_OFF";
		}
		else
		{
			SPRITE_ITEMFAST.spriteName		=	"BTN_ON";
		}
		if(PlayerPrefs.GetInt("banner_type")	== 0)
		{
			SPRITE_BANNER.spriteName		=	"BTN_OFF";
		}
		else
		{
			SPRITE_BANNER.spriteName		=	"BTN_ON";
		
		}
		// Every FPS button is greyed first and then the saved fps index is turned green. That
		// index must be a valid SPRITE_FPS position, and a missing key counts as 0.
		for(int i=0 ; i < SPRITE_FPS.Length ; i++)
		{
			SPRITE_FPS[i].color	=	Color.gray;
		}
		SPRITE_FPS[PlayerPrefs.GetInt("fps")].color		=	Color.green;
	}
	
	void Update () 
	{
		// Escape takes states 1 to 5 back to the normal lobby and opens the exit panel from state
		// 0; in states 6, 7, 8 and 12 it changes nothing.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Lobby_State	== 0)
			{
				Lobby_State		=	4;
			}
			else if(Lobby_State	== 1)
			{
				Lobby_State		=	0;
			}
			else if(Lobby_State	== 2)
			{
				Lobby_State		=	0;
			}
			else if(Lobby_State	== 3)
			{
				Lobby_State		=	0;
			}
			else if(Lobby_State	== 4)
			{
				Lobby_State		=	0;
			}
			else if(Lobby_State	== 5)
			{
				Lobby_State		=	0;
			}

		}
		// SetUI runs every frame, so a handler that only assigns Lobby_State takes effect on the
		// next Update.
		SetUI();
	}
	
	
	/// <summary>
	/// Each case turns on exactly one panel and turns off the other nine, and only case 0 shows the
	/// 3D player.
	/// </summary>
	private void SetUI()
	{
		switch(Lobby_State)
		{
		case 0:		//	기존상태
			PLAYER3DOB.SetActive(true);
			UI_NORMAL.SetActive(true);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			UI_VIEWADS.SetActive(false);
			break;
		case 1:		//	옵션창 본다
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(true);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			UI_VIEWADS.SetActive(false);
			break;
		case 2:		//	조종관
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(true);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			UI_VIEWADS.SetActive(false);
			break;
		case 3:		//	리뷰
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(true);
			UI_EXIT.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			UI_VIEWADS.SetActive(false);
			break;
		case 4:		//	EXIT
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_VIEWADS.SetActive(false);
			UI_EXIT.SetActive(true);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			break;
		case 5:
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_VIEWADS.SetActive(false);
			UI_SAVE_INVEN.SetActive(true);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			break;
		case 6:
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_VIEWADS.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(true);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			break;
		case 7:
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_VIEWADS.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(true);
			UI_LOADING.SetActive(false);
			break;
		case 8:
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_VIEWADS.SetActive(false);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(true);
			break;
			
		case 12:
			PLAYER3DOB.SetActive(false);
			UI_NORMAL.SetActive(false);
			UI_OPTION.SetActive(false);
			UI_GPC.SetActive(false);
			UI_REVIEW.SetActive(false);
			UI_EXIT.SetActive(false);
			UI_VIEWADS.SetActive(true);
			UI_SAVE_INVEN.SetActive(false);
			UI_SAVE.SetActive(false);
			UI_LOAD.SetActive(false);
			UI_LOADING.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Any Infor_State other than 0 or 1 leaves the side objects and the circle unchanged.
	/// </summary>
	private void SetUI_Infor_Side()
	{
		switch(Infor_State)
		{
		case 0:
			UI_INFOR_SIDE[0].SetActive(true);
			UI_INFOR_SIDE[1].SetActive(false);
			UI_ARROW_AIM_CIRCLE.SetActive(true);
			break;
		case 1:
			UI_INFOR_SIDE[0].SetActive(false);
			UI_INFOR_SIDE[1].SetActive(true);
			UI_ARROW_AIM_CIRCLE.SetActive(false);
			break;
		}
	}
	
	//BUTTON=========================================================================================================
	
	//	기본틀



	void Btn_Lobby_(int i)		//	btn종류
	{
		EffectManager.instance.AudioPlay(0);
		// Any value is accepted here, but only values with a case in SetUI change the panels.
		Lobby_State		=	i;
	}
	void toweapon()				//	무기버튼
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("5_Weapon");
	}
	void tochar()				//	케릭터버튼
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("6_Character");
	}
	void toitemshop()
	{
		EffectManager.instance.AudioPlay(0);

		// The ITEMSHOP pref is written before the scene load, so it is stored by the time
		// 11_ItemShop starts.
		PlayerPrefs.SetInt("ITEMSHOP", 2);
		Application.LoadLevel("11_ItemShop");
	}
	void tomine()				//	광산
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("10_Mine");
	}
	void toplay()				//	플레이버튼
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("7_Select");
	}
	
	
	
	
	void tostart_circle()		//	애로우스타트
	{
		// The select scene loads only while Infor_State is 0, which is the state in which
		// SetUI_Infor_Side shows the aim circle.
		if(Infor_State	== 0)
		{
			EffectManager.instance.AudioPlay(0);
			Application.LoadLevel("7_Select");
		}
	}
	
	void tomoregames()
	{
		Application.OpenURL(URL_MOREGAMES);
	}
	void tofacebook()			//		HOME - 페이스북
	{
		EffectManager.instance.AudioPlay(0);
		Application.OpenURL(URL_FACEBOOK);
	}
	
	void tocommu()				//		HOME - 커뮤니티
	{
		EffectManager.instance.AudioPlay(0);
		// With Language 1 the community button opens URL_NAVER; for any other language tonaver
		// below does nothing.
		if(PlayerPrefs.GetInt("Language")	== 1)
		{
			Application.OpenURL(URL_NAVER);
		}
		else
		{
			Application.OpenURL(URL_COMMU);
		}
	}
	
	void tonaver()				//		HOME - 네이버
	{
		EffectManager.instance.AudioPlay(0);
		if(PlayerPrefs.GetInt("Language")	== 1)
		{
			Application.OpenURL(URL_NAVER);
		}
	}
	
	
	void toreview()				//	리뷰창
	{
		EffectManager.instance.AudioPlay(0);
		Application.OpenURL(URL_REVIEW);		//	리뷰링크이동
		// Setting REVIEW to 1 stops CheckReview from raising the popup again; tox_review does the
		// same when the popup is dismissed.
		PlayerPrefs.SetInt("REVIEW", 1);
	}
	
	void tox()					//	확인버튼 >>>>>	 	HOME
	{
		EffectManager.instance.AudioPlay(0);
		Lobby_State		=	0;
	}

	void tox_review()			//	확인버튼 >>>>>	 	REVIEW
	{
		PlayerPrefs.SetInt("REVIEW", 1);
		EffectManager.instance.AudioPlay(0);
		Lobby_State		=	0;
	}
	
	void toexit()				//	종료버튼
	{
		// Ends the plugin session before Application.Quit, which has no effect in the editor.
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
		Application.Quit();
	}
	
	void toachieve()
	{
		// When the player is not signed in, the click only starts authentication, so a second
		// press is needed to see the list.
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			Prime31.PlayGameServices.showAchievements();
		}
		else
		{
			Prime31.PlayGameServices.authenticate();
		}
		EffectManager.instance.AudioPlay(0);
	}
	
	void toleader()
	{
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			Prime31.PlayGameServices.showLeaderboards();
		}
		else
		{
			Prime31.PlayGameServices.authenticate();
		}
		EffectManager.instance.AudioPlay(0);
	}
	
	
	void BTN_BGM()
	{
		// Flips the stored flag between 0 and 1 and redraws the sprites, then BGM_MANAGER applies
		// the new setting.
		if(PlayerPrefs.GetInt("bgmoff")	== 0)
		{
			PlayerPrefs.SetInt("bgmoff", 1);
		}
		else
		{
			PlayerPrefs.SetInt("bgmoff", 0);
		}
		Check_OnOff_UI();
		BGM_MANAGER.instance.SetBgm();
		EffectManager.instance.AudioPlay(0);
	}
	
	void BTN_EFFECT()
	{
		if(PlayerPrefs.GetInt("effectoff")	== 0)
		{
			PlayerPrefs.SetInt("effectoff", 1);
		}
		else
		{
			PlayerPrefs.SetInt("effectoff", 0);
		}
		Check_OnOff_UI();
		EffectManager.instance.AudioPlay(0);
	}

	void BTN_ITEMFAST()
	{
		if(PlayerPrefs.GetInt("ITEMFAST")	== 0)
		{
			PlayerPrefs.SetInt("ITEMFAST", 1);
		}
		else
		{
			PlayerPrefs.SetInt("ITEMFAST", 0);
		}
		Check_OnOff_UI();
		EffectManager.instance.AudioPlay(0);
	}

	void BTN_BANNER()
	{
		if(PlayerPrefs.GetInt("banner_type")	== 0)
		{
			PlayerPrefs.SetInt("banner_type", 1);
		}
		else
		{
			PlayerPrefs.SetInt("banner_type", 0);
		}
		Check_OnOff_UI();
		// MakeBanner is called only after the new banner_type has been written.
		FullAD_InGame_DALTERIO.instance.MakeBanner();

		EffectManager.instance.AudioPlay(0);
	}

	void BTN_FPS(int numb_)
	{
		// numb_ becomes the SPRITE_FPS index in Check_OnOff_UI, so it must be within that array.
		PlayerPrefs.SetInt("fps", numb_);
		Check_OnOff_UI();
		FrameManager.instance.SetFrame();
		EffectManager.instance.AudioPlay(0);
	}

	void BTN_LANGUAGE(int i)
	{
		EffectManager.instance.AudioPlay(0);
		PlayerPrefs.SetInt("Language", i);
		// Reloads the lobby scene, so Start rebuilds the whole UI, language glow included, from
		// the new value.
		Application.LoadLevel("3_Lobby");
	}

	void toarti()
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("12_Artifact");
	}


	//CLOUD	=========================================================================


	void tosave_inven()
	{
		EffectManager.instance.AudioPlay(0);
		// State 5 is the save inventory panel; from it, to_s_save and to_s_load open states 6 and
		// 7, and tox_data returns here.
		Lobby_State	=	5;
	}

	void to_s_save()
	{
		EffectManager.instance.AudioPlay(0);
		Lobby_State	=	6;
	}

	void to_s_load()
	{
		EffectManager.instance.AudioPlay(0);
		Lobby_State	=	7;
	}

	void Check_Save_Data()
	{
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			Prime31.PlayGameServices.showSnapshotList(5, "Your Saved Games!", false, false);
		}
		else
		{
			Prime31.PlayGameServices.authenticate();
		}
	}

	void tosave()
	{
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			Singleton<DataManager>.Instance.SaveData_Cloud();
			// State 8 keeps the loading panel up until the saved event runs saveend, which goes
			// back to state 0.
			Lobby_State	=	8;

		}
		else
		{
			// Without sign-in only authentication starts, and Lobby_State stays as it was.
			Prime31.PlayGameServices.authenticate();
		}
	}

	void toload()
	{
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			// Loads the snapshot named "UD_DALTERIO"; the result arrives at loadend or loadend_error.
			Prime31.PlayGameServices.loadSnapshot("UD_DALTERIO");
			// The loading panel stays up until loadend changes the scene or loadend_error returns
			// to state 0.
			Lobby_State	=	8;
		}
		else
		{
			Prime31.PlayGameServices.authenticate();
		}



	}




	// The Play Games snapshot results arrive as events while the lobby is shown.
	void OnEnable()
	{
		Prime31.PlayGameServices.snapshotSavedEvent += saveend;
		Prime31.PlayGameServices.snapshotLoadedEvent += loadend;
		Prime31.PlayGameServices.snapshotLoadFailedEvent += loadend_error;
	}

	void OnDisable()
	{
		// Unsubscribing here stops the static events from calling back into a disabled or
		// destroyed lobby.
		Prime31.PlayGameServices.snapshotSavedEvent -= saveend;
		Prime31.PlayGameServices.snapshotLoadedEvent -= loadend;
		Prime31.PlayGameServices.snapshotLoadFailedEvent -= loadend_error;
	}

	void saveend()
	{
		EffectManager.instance.SystemMessage("Data Save(Complete)"	, 1);
		Lobby_State	=	0;
	}
	
	
	void loadend(string getdata_)
	{
		EffectManager.instance.SystemMessage("Data Load(Complete)"	, 1);
		// The cloud data is applied first, and the lobby scene reloads 1.5 seconds later so
		// everything reads the loaded values. The coroutine is started by its string name, so
		// LoadWaitScene must keep that name.
		Singleton<DataManager>.Instance.LoadData_Cloud(getdata_);
		StartCoroutine("LoadWaitScene");
	}

	IEnumerator LoadWaitScene()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("3_Lobby");
	}


	void loadend_error()
	{
		EffectManager.instance.SystemMessage("hasDataAvailable"	, 2);
		// A failed load shows a message and returns to the normal lobby.
		Lobby_State	=	0;
	}

	void tox_data()
	{
		EffectManager.instance.AudioPlay(0);
		// Closing the save or load panel returns to the save inventory panel, not to the normal
		// lobby.
		Lobby_State	=	5;
	}








	void CheckAchieve_All()
	{
		// The checks run only while signed in; otherwise nothing is reported until a later lobby
		// start.
		if(Prime31.PlayGameServices.isSignedIn() == true)
		{
			int	CheckLv;

			// UpgradeLv index 3 at level 10 or more completes achievement 13, and index 2
			// completes achievement 12.
			CheckLv	= Singleton<DataManager>.Instance.gameData.UpgradeLv[3];
			if(CheckLv	>= 10)
			{
				SocialManager.instance.AchieveEnd(13);
			}
			CheckLv	= Singleton<DataManager>.Instance.gameData.UpgradeLv[2];
			if(CheckLv	>= 10)
			{
				SocialManager.instance.AchieveEnd(12);
			}

			// The stage checks are separate ifs, not else-ifs, so every threshold already reached
			// is unlocked again on each start. Example: ClearStage 25 unlocks STAGE_1, STAGE_10
			// and STAGE_20.
			CheckLv	= Singleton<DataManager>.Instance.gameData.ClearStage;
			if(CheckLv	>= 1)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_1", true );
				
			}
			if(CheckLv	>= 10)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_10", true );
				
			}
			if(CheckLv	>= 20)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_20", true );
			}
			if(CheckLv	>= 30)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_30", true );
			}
			if(CheckLv	>= 40)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_40", true );
			}
			if(CheckLv	>= 50)
			{
				Prime31.PlayGameServices.unlockAchievement( "ACHIEVEMENT_ID_STAGE_50", true );
			}
		}
	}


	void toinforactive()
	{
		EffectManager.instance.AudioPlay(0);
		// The value is stored first and then read back, so Infor_State always matches the saved
		// pref.
		PlayerPrefs.SetInt("INFOR_STATE", 1);
		Infor_State		=	PlayerPrefs.GetInt("INFOR_STATE");
		SetUI_Infor_Side();
	}
	void toinfordeactive()
	{
		EffectManager.instance.AudioPlay(0);
		PlayerPrefs.SetInt("INFOR_STATE", 0);
		Infor_State		=	PlayerPrefs.GetInt("INFOR_STATE");
		SetUI_Infor_Side();
	}


	void tobook()
	{
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("13_Book");
	}


	void View_Ads_popup()
	{
		// When INAPP[4] is 0 the ads popup (state 12) is shown; otherwise View_Video_InLobby_end
		// is called directly with no popup.
		if(Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
		{
			Lobby_State		=	12;
		}
		else
		{
			UnityAds_InLobby.instance.View_Video_InLobby_end();
		}
	}
	
	void toview_ads()
	{
		// The popup is closed before either branch runs, so the normal lobby comes back whatever
		// the ads call does.
		Lobby_State		=	0;
		if(Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
		{
			UnityAds_InLobby.instance.View_Ads();
		}
		else
		{
			UnityAds_InLobby.instance.View_Video_InLobby_end();
		}
	}
}
