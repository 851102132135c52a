/*
 * On click, saves the chosen shop tab under the "SHOP" preference, plays sound 0 and loads
 * "4_Shop".
 */
using UnityEngine;

public class Button_ToShop : MonoBehaviour {

	public enum State_Toshop
	{
		GOLD = 0,
		GEM = 1,
		FREE = 2,
		SPEACIAL = 3 ,
		REALSPEACIAL = 4
		
	}
	
	public State_Toshop STATE_IGAWDA;
	
	
	void OnClick(){
		
		
		// SPEACIAL and REALSPEACIAL both store 4, and no case stores 3.
		switch(STATE_IGAWDA)
		{
			case State_Toshop.GOLD:
			PlayerPrefs.SetInt("SHOP",0);
			break;
			case State_Toshop.GEM:
			PlayerPrefs.SetInt("SHOP",1);
			break;
			case State_Toshop.FREE:
			PlayerPrefs.SetInt("SHOP",2);
			break;
			case State_Toshop.SPEACIAL:
			PlayerPrefs.SetInt("SHOP",4);
			break;
			case State_Toshop.REALSPEACIAL:
			PlayerPrefs.SetInt("SHOP",4);
			break;
		}
		
		
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("4_Shop");
		
	}
	
}
