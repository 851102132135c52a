/*
 * Every frame, refreshes the top-bar labels from the saved game data. Gold, gem, s_key and g_key
 * go through DataBaseScript's number formatter; the potion count is shown as a plain number and
 * coin_boss is formatted.
 */
using UnityEngine;

public class UI_TOPFORM : MonoBehaviour {
	
	public UILabel LABEL_GOLD;
	public UILabel LABEL_GEM;
	public UILabel LABEL_S_KEY;
	public UILabel LABEL_G_KEY;
	
	
	public bool Active_Potion;
	public UILabel LABEL_POTION;
	
	public bool Active_Pupple;
	public UILabel LABEL_Pupple;
	
	
	void Update() {
		SetUI();
	}
	
	void SetUI()
	{
		LABEL_GOLD.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.gold);
		LABEL_GEM.text =  "" + DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.gem);
		LABEL_S_KEY.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.s_key);
		LABEL_G_KEY.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.g_key);
		
		
		// Labels whose Active flag is cleared are never written, so they can be left unassigned.
		if(Active_Potion){
			LABEL_POTION.text = "" + Singleton<DataManager>.Instance.gameData.player_potion;
		}

		if(Active_Pupple){
			LABEL_Pupple.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Singleton<DataManager>.Instance.gameData.coin_boss);
		}
		
	}
}
