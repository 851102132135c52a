/*
 * On start, reports the selected store to Adbrix's first-time-experience event, sending the enum
 * member's name as text, such as "GOOGLE_APPSTORE".
 */
using UnityEngine;

public class Store_Tracking : MonoBehaviour {
	public enum STORE_
	{
		GOOGLE_APPSTORE = 0,
		NAVER_APPSTORE = 1,
		AMAZON_APPSTORE = 2,
		ONE_STROE = 3,
		CHINA_STORE = 4,
		MOOBANGO_STORE = 5
	}
	
	public STORE_ Store_Infor;
	
	void Start () {
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience(""+Store_Infor);
	}

}
