/*
 * Sells random artifacts for silver keys, gold keys or a watched video, and shows each result in a
 * spawned popup. Every purchase path first needs Artipack_State to be 0 and the slot at
 * Artifact_Index[59] to be 0. A successful draw sets Artipack_State to 1 for WaitTime_ seconds,
 * which also blocks the scene change. The draw is written into the first empty artifact slot,
 * recorded in Artifact_Book and saved. The video path also starts a 300 second cooldown that
 * ItemShop_Script reads to swap its video buttons.
 */
using UnityEngine;
using System.Collections;

public class Artipact_Shop : MonoBehaviour {

	public static Artipact_Shop instance;

	/// <summary>
	/// Busy flag: 0 means idle, 1 means a draw popup is still showing; set only by
	/// BuyingItem_Artipack.
	/// </summary>
	[HideInInspector] public int Artipack_State;
	public int Price_SliverKey;
	public int Price_GoldKey;
	public UILabel Label_Price_SK;
	public UILabel Label_Price_GK;
	public GameObject Ob_GetArtipact;

	/// <summary>
	/// Length of the busy window: 4.0 seconds normally, 0.8 when the "ITEMFAST" preference is
	/// nonzero; Draw_Artipact uses the same rule for its own lifetime.
	/// </summary>
	float WaitTime_;

	void Awake() {
		instance = this;
	}

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("ITEMFAST")==0){
			WaitTime_ = 4.0f;
		}else{
			WaitTime_ = 0.8f;
		}

		Artipack_State =0;

		SetUI_ArtipactUI();


	}


	void SetUI_ArtipactUI(){
		Label_Price_SK.text = ""+Price_SliverKey;
		Label_Price_GK.text = ""+Price_GoldKey;
	}

	/// <summary>
	/// Maps a button number to a purchase: 0 silver, 1 gold, 2 video; any other value does nothing.
	/// </summary>
	void BUY_ARTIPACT(int num_){
		switch(num_){
		case 0:
			Buy_Silver();
			break;
		case 1:
			Buy_Gold();
			break;
		case 2:
			Buy_Silver_Video();
			break;
		}
	}
	
	/// <summary>
	/// Holds Artipack_State at 1 for WaitTime_ seconds so repeated taps cannot start a second draw
	/// while the popup is up.
	/// </summary>
	IEnumerator BuyingItem_Artipack(){
		Artipack_State = 1;
		yield return new WaitForSeconds(WaitTime_);
		Artipack_State = 0;
	}

	public void Buy_Silver_Video(){
		if(Artipack_State ==0){
			// A nonzero entry at index 59 makes the method play sound 2 and show language entry
			// 294 instead of drawing.
			if(Singleton<DataManager>.Instance.gameData.Artifact_Index[59]==0){
				// When INAPP[4] is 0 a video is requested and the reward is granted elsewhere;
				// otherwise the reward is granted at once.
				if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0) {

					UnityAds_Cymelix_DALTERIO.instance.ViewViedeo_Artipact();

				} else {

					Buy_Silver_Video_end();
				}				
			}else{
				EffectManager.instance.AudioPlay(2);
				string ErrorMessage = ""+DataTableManager.Instance.GetLanguageData(294);
				EffectManager.instance.SystemMessage(ErrorMessage,6);
			}
		}
	}

	/// <summary>
	/// Grants the video reward with no key cost, then puts the artifact video on cooldown.
	/// </summary>
	public void Buy_Silver_Video_end(){
		StartCoroutine(BuyingItem_Artipack());
		int emptyInvenNum = DataBaseScript.instance.GetArtipactEmptyInvennum();
		int setnum = DataBaseScript.instance.BUYARTIPACK_SLIVER();
		Singleton<DataManager>.Instance.gameData.Artifact_Index[emptyInvenNum] = setnum;
		Singleton<DataManager>.Instance.gameData.Artifact_Book[setnum] = true;
		Singleton<DataManager>.Instance.SaveData();
		GameObject artipactShow =  Instantiate(Ob_GetArtipact) as GameObject;
		Debug.Log("Draw iTEM = "+setnum);
		artipactShow.SendMessage("SetWeapon",setnum);

		// Stream_On[4] false with 300 seconds left makes Check_Video_Btn show BTN_VIDEO_END[1] and
		// Stream_UI_Video_Time count down in Label_Time[1].
		DataStream_DALTERIO.instance.Stream_Time[4] = 300f;
		DataStream_DALTERIO.instance.Stream_On[4] = false;
		DataStream_DALTERIO.instance.Save_Data_Time();
		ItemShop_Script.instance.Check_Video_Btn();
	}

	void Buy_Silver(){
		if(Artipack_State ==0){
			// Reloads saved data before the key check, so the price is compared with the stored
			// balance.
			Singleton<DataManager>.Instance.LoadData();
			if(Singleton<DataManager>.Instance.gameData.s_key >= Price_SliverKey){
				if(Singleton<DataManager>.Instance.gameData.Artifact_Index[59]==0){
					// The busy window starts before the keys are spent. The order after that
					// matters: GetArtipactEmptyInvennum picks the slot before the drawn id is
					// written into it.
					StartCoroutine(BuyingItem_Artipack());
					Singleton<DataManager>.Instance.gameData.s_key -= Price_SliverKey;
					int emptyInvenNum = DataBaseScript.instance.GetArtipactEmptyInvennum();
					int setnum = DataBaseScript.instance.BUYARTIPACK_SLIVER();
					Singleton<DataManager>.Instance.gameData.Artifact_Index[emptyInvenNum] = setnum;
					Singleton<DataManager>.Instance.gameData.Artifact_Book[setnum] = true;
					Singleton<DataManager>.Instance.SaveData();
					GameObject artipactShow =  Instantiate(Ob_GetArtipact) as GameObject;
					artipactShow.SendMessage("SetWeapon",setnum);
					Singleton<DataManager>.Instance.SaveData_Cloud();
				}else{
					EffectManager.instance.AudioPlay(2);
					string ErrorMessage = ""+DataTableManager.Instance.GetLanguageData(294);
					EffectManager.instance.SystemMessage(ErrorMessage,6);
				}
			}else{

			}
		}
	}

	/// <summary>
	/// Same flow as Buy_Silver, but it spends g_key and draws from BUYARTIPACK_GOLD.
	/// </summary>
	void Buy_Gold(){
		if(Artipack_State ==0){
			Singleton<DataManager>.Instance.LoadData();
			if(Singleton<DataManager>.Instance.gameData.g_key >= Price_GoldKey){
				if(Singleton<DataManager>.Instance.gameData.Artifact_Index[59]==0){
					StartCoroutine(BuyingItem_Artipack());
					Singleton<DataManager>.Instance.gameData.g_key -= Price_GoldKey;
					int emptyInvenNum = DataBaseScript.instance.GetArtipactEmptyInvennum();
					int setnum = DataBaseScript.instance.BUYARTIPACK_GOLD();
					Singleton<DataManager>.Instance.gameData.Artifact_Index[emptyInvenNum] = setnum;
					Singleton<DataManager>.Instance.gameData.Artifact_Book[setnum] = true;
					Singleton<DataManager>.Instance.SaveData();
					GameObject artipactShow =  Instantiate(Ob_GetArtipact) as GameObject;
					Debug.Log("Draw iTEM = "+setnum);
					artipactShow.SendMessage("SetWeapon",setnum);
					Singleton<DataManager>.Instance.SaveData_Cloud();
				}else{
					EffectManager.instance.AudioPlay(2);
					string ErrorMessage = ""+DataTableManager.Instance.GetLanguageData(294);
					EffectManager.instance.SystemMessage(ErrorMessage,6);
				}
			}else{
				
			}
		}
	}

	/// <summary>
	/// Opens the artifact inventory scene only while no draw is in progress.
	/// </summary>
	void toartipack_inven_scene(){
		if(Artipack_State ==0){
			EffectManager.instance.AudioPlay(0);
			Application.LoadLevel("12_Artifact");
		}
	}
}
