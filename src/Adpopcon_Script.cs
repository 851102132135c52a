/*
 * Subscribes to the Adpopcorn reward event on start and credits each nonzero reward as gems: it
 * reloads the saved data, adds the amount, saves, then logs the reward, plays sound 1 and shows a
 * message. In test mode an on-screen button opens the offerwall.
 */
using UnityEngine;

public class Adpopcon_Script : MonoBehaviour {
	

	public bool TestMode;
	
	void Start () {
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.rewardEvent += GetGold;
	}
	

	void GetGold(int getgoldint){
		
		if(getgoldint != 0){
			Singleton<DataManager>.Instance.LoadData();
			Singleton<DataManager>.Instance.gameData.gem += getgoldint;
			Singleton<DataManager>.Instance.SaveData();
			RewardManager.instance.GetData("FREE GEM : +" + getgoldint);
			DebugManager.instance.GetData("FREE GEM : +" + getgoldint);
			EffectManager.instance.AudioPlay(1);
			EffectManager.instance.SystemMessage("GET " + getgoldint + " GEM",1);
		}
	}
	
	void OnGUI(){
		
		if(TestMode){
			if (GUI.Button(new Rect(0,0,100,100), "AD"))
			{
				ViewFreeShop();
			}
		}
	}
	
	void ViewFreeShop (){
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.openOfferwall();
	}
	
}
