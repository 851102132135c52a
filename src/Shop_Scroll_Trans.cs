/*
 * Exchanges scroll counts held in the saved game data, either for s_key or for scrolls of the next
 * tier. Every exchange reloads the data, checks the cost for the chosen tier, deducts it, adds the
 * reward, saves and plays sound 1. When the player holds too little, or S_Num matches no case,
 * nothing is changed or saved. The _10 and _100 variants charge and pay exactly ten and a hundred
 * times the single rate. SetUISCROLL is called on enable, on start, every frame and after each
 * scroll upgrade, but its body is empty.
 */
using UnityEngine;

public class Shop_Scroll_Trans : MonoBehaviour {

	public Shop_Scroll_Trans()
	{
		
	} 

	void OnEnable(){
		SetUISCROLL();
	}

	void SetUISCROLL(){

	}
	// Use this for initialization
	void Start () {
		SetUISCROLL();	
	}
	
	// Update is called once per frame
	void Update () {
		SetUISCROLL();
	}

	/// <summary>
	/// Trades 10 scrolls for keys: S_Num 1 takes Normal scrolls for 25 s_key, 2 takes Magic for 50,
	/// and 3 takes Rare for 100.
	/// </summary>
	void BUY_KEY(int S_Num){
		
		// Reloading first means the cost is checked against the freshly loaded values, and
		// SaveData runs only when the trade goes through.
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
			case 1:
			// The check uses >=, so holding exactly 10 is enough and leaves 0.
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 10;
				Singleton<DataManager>.Instance.gameData.s_key += 25;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 10;
				Singleton<DataManager>.Instance.gameData.s_key += 50;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 10;
				Singleton<DataManager>.Instance.gameData.s_key += 100;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
		}
		
	}
	
	
	/// <summary>
	/// Tenfold bundle of BUY_KEY: 100 scrolls for 250, 500 or 1000 s_key by tier, the same rate per
	/// scroll (2.5, 5 and 10).
	/// </summary>
	void BUY_KEY_10(int S_Num){
		
		
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
			case 1:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 100;
				Singleton<DataManager>.Instance.gameData.s_key += 250;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 100;
				Singleton<DataManager>.Instance.gameData.s_key += 500;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 100;
				Singleton<DataManager>.Instance.gameData.s_key += 1000;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
		}
		
	}	
	
	/// <summary>
	/// Hundredfold bundle: 1000 scrolls for 2500, 5000 or 10000 s_key. The whole bundle must be
	/// affordable, e.g. 999 Normal scrolls fail here even though BUY_KEY could run 99 times.
	/// </summary>
	void BUY_KEY_100(int S_Num){
		
		
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
			case 1:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 1000;
				Singleton<DataManager>.Instance.gameData.s_key += 2500;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 1000;
				Singleton<DataManager>.Instance.gameData.s_key += 5000;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 1000;
				Singleton<DataManager>.Instance.gameData.s_key += 10000;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
			}
			
			break;
		}
	}	
	
	
	/// <summary>
	/// Upgrades scrolls one tier: 10 Normal give 1 Magic, 10 Magic give 1 Rare, 10 Rare give 1
	/// Unique, and case 4 turns Unique into Legend. Each success also calls SetUISCROLL, which the
	/// key trades do not.
	/// </summary>
	void BUY_SCROLL(int S_Num){
		
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
			case 1:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 10;
				Singleton<DataManager>.Instance.gameData.Scroll_Magic += 1;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
			}
			break;
			
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 10;
				Singleton<DataManager>.Instance.gameData.Scroll_Rare += 1;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 10){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 10;
				Singleton<DataManager>.Instance.gameData.Scroll_Unique += 1;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 4:
			// The Legend step costs 25 Unique, not 10 like the lower tiers.
			if(Singleton<DataManager>.Instance.gameData.Scroll_Unique >= 25){
				Singleton<DataManager>.Instance.gameData.Scroll_Unique -= 25;
				Singleton<DataManager>.Instance.gameData.Scroll_Legend += 1;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;

		}
		
	}
	
	
	/// <summary>
	/// Ten upgrades at once: 100 scrolls of tiers 1 to 3, or 250 Unique, pay out 10 scrolls of the
	/// next tier.
	/// </summary>
	void BUY_SCROLL_10(int S_Num){
	
	
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
			
			case 1:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 100;
				Singleton<DataManager>.Instance.gameData.Scroll_Magic += 10;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			
			
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 100;
				Singleton<DataManager>.Instance.gameData.Scroll_Rare += 10;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 100){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 100;
				Singleton<DataManager>.Instance.gameData.Scroll_Unique += 10;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 4:
			// 250 is ten times the single Legend cost of 25.
			if(Singleton<DataManager>.Instance.gameData.Scroll_Unique >= 250){
				Singleton<DataManager>.Instance.gameData.Scroll_Unique -= 250;
				Singleton<DataManager>.Instance.gameData.Scroll_Legend += 10;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;		
		}
	
	
	}
	
	/// <summary>
	/// A hundred upgrades at once: 1000 scrolls of tiers 1 to 3, or 2500 Unique, pay out 100 of the
	/// next tier. No partial bundle is made when the count falls short.
	/// </summary>
	void BUY_SCROLL_100(int S_Num){
	
		Singleton<DataManager>.Instance.LoadData();
		
		switch(S_Num)
		{
						
			case 1:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Normal >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Normal -= 1000;
				Singleton<DataManager>.Instance.gameData.Scroll_Magic += 100;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			
			
			case 2:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Magic >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Magic -= 1000;
				Singleton<DataManager>.Instance.gameData.Scroll_Rare += 100;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 3:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Rare >= 1000){
				Singleton<DataManager>.Instance.gameData.Scroll_Rare -= 1000;
				Singleton<DataManager>.Instance.gameData.Scroll_Unique += 100;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;
			case 4:
			if(Singleton<DataManager>.Instance.gameData.Scroll_Unique >= 2500){
				Singleton<DataManager>.Instance.gameData.Scroll_Unique -= 2500;
				Singleton<DataManager>.Instance.gameData.Scroll_Legend += 100;
				Singleton<DataManager>.Instance.SaveData();
				EffectManager.instance.AudioPlay(1);
				SetUISCROLL();
			}
			else{
				
			}
			break;		
		}
	}
	
	
	
}
