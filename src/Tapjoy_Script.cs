/*
 * Starts Tapjoy with the VIP or regular SDK name and placement name from Main_Vip, subscribes to
 * currency balance events, and requests the placement after a 0.35 s delay. A nonzero balance is
 * added to the saved gems, spent on Tapjoy, then logged, with sound 1 and a message. ShowTapjoy
 * shows the placement when it is loaded and requests it again otherwise. GetAvailGem asks for the
 * balance.
 */
using UnityEngine;
using System.Collections;

public class Tapjoy_Script : MonoBehaviour {
	
	
	private string SdkName;
	private string PlacementName;
	
	void Start(){
		
		if(Main_Vip.instance.Vip){
			SdkName = Main_Vip.instance.TAPJOY_NAME_VIP[0];
			PlacementName = Main_Vip.instance.TAPJOY_NAME_VIP[1];
		}
		else{
			SdkName = Main_Vip.instance.TAPJOY_NAME[0];
			PlacementName = Main_Vip.instance.TAPJOY_NAME[1];
		}
		
		
		Prime31.Tapjoy.init(SdkName,true);
		Prime31.Tapjoy.currencyBalanceEvent += GetGold;
		StartCoroutine("InitTapjoyADS");
	}
	
	void Init_Tapjoy(){
		Prime31.Tapjoy.requestPlacement(PlacementName);	
	}
	
	IEnumerator InitTapjoyADS(){
		yield return new WaitForSeconds(0.35f);
		Init_Tapjoy();
	}
	
	void GetGold(int getpoint){
		
		if(getpoint != 0){
			Singleton<DataManager>.Instance.LoadData();
			Singleton<DataManager>.Instance.gameData.gem += getpoint;
			Singleton<DataManager>.Instance.SaveData();
			Prime31.Tapjoy.spendCurrency(getpoint);
			RewardManager.instance.GetData("FREE GEM : +" + getpoint);
			DebugManager.instance.GetData("FREE GEM : +" + getpoint);
			EffectManager.instance.AudioPlay(1);
			EffectManager.instance.SystemMessage("GET " + getpoint + " GEM",1);
		}
	}
	
	
	void ShowTapjoy(){
		
		if( Prime31.Tapjoy.isPlacementContentAvailable(PlacementName) ){
			Prime31.Tapjoy.showPlacementContent(PlacementName);
		}else{
			Init_Tapjoy();
		}
	}
	
	
	void GetAvailGem(){
		
		Prime31.Tapjoy.getCurrencyBalance();
		
	}

}
