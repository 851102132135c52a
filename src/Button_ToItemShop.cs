/*
 * On click, stores a tab code in the "ITEMSHOP" preference and UP_STATE_ALL in "ITEMSHOP_ALL",
 * plays sound 0 and loads the "11_ItemShop" scene.
 */
using UnityEngine;

public class Button_ToItemShop : MonoBehaviour {

	public enum State_Toshop
	{
		WEAPON = 0,
		POTION = 1,
		UPGRADE = 2,
		TICKET = 3,
		ARTIPACT = 4
		
	}
	
	public State_Toshop STATE_IGAWDA;
	public int UP_STATE_ALL;
	
	void OnClick(){
		
		
		// The stored codes do not follow the enum order: POTION writes 0, TICKET 1, WEAPON 2,
		// UPGRADE 3 and ARTIPACT 4.
		switch(STATE_IGAWDA)
		{
			case State_Toshop.POTION:
			PlayerPrefs.SetInt("ITEMSHOP",0);
			PlayerPrefs.SetInt("ITEMSHOP_ALL",UP_STATE_ALL);
			break;
			case State_Toshop.TICKET:
			PlayerPrefs.SetInt("ITEMSHOP",1);
			PlayerPrefs.SetInt("ITEMSHOP_ALL",UP_STATE_ALL);
			break;
			case State_Toshop.WEAPON:
			PlayerPrefs.SetInt("ITEMSHOP",2);
			PlayerPrefs.SetInt("ITEMSHOP_ALL",UP_STATE_ALL);
			break;
			case State_Toshop.UPGRADE:
			PlayerPrefs.SetInt("ITEMSHOP",3);
			PlayerPrefs.SetInt("ITEMSHOP_ALL",UP_STATE_ALL);
			break;
			case State_Toshop.ARTIPACT:
			PlayerPrefs.SetInt("ITEMSHOP",4);
			PlayerPrefs.SetInt("ITEMSHOP_ALL",UP_STATE_ALL);
			break;
		}
		
		
		EffectManager.instance.AudioPlay(0);
		Application.LoadLevel("11_ItemShop");
		
	}
	
}
