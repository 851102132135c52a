/*
 * Accumulates gems over time, up to a cap. The stored count is kept in the "MineGem" preference.
 * The interval and the cap come from upgrade levels 3 and 2.
 */
using UnityEngine;
using System.Collections;

public class MineManager : MonoBehaviour {

	public static MineManager Instance;

	public bool TestMode;
	public bool Mine_Active;
	public float GetInterval;//1분.
	public int GetGem;
	public float StreamInterval;
	public int MaxGetGem;
	public bool CheckMineFull;

	void Start () {
		
		Mine_Active = false;
		// Instance is assigned in Start, not Awake, so other scripts' Awake cannot use it yet.
		Instance = this;
		StreamInterval = 0;
		StartCoroutine(DataSetting());
	}

	/// <summary>
	/// SetMine runs half a second after Start. The full message is rearmed at the same time.
	/// </summary>
	IEnumerator DataSetting(){

		yield return new WaitForSeconds(0.5f);
		SetMine();
		CheckMineFull = false;
	}

	void OnGUI () {
		if(TestMode){
			GUI.Label (new Rect(0, 0, 300, 100), "GET GEM : "+GetGem);
			GUI.Label (new Rect(0, 100, 300, 100), ": "+StreamInterval+"/"+GetInterval);
		}
	}
	
	public void SetMine(){
		GetGem = PlayerPrefs.GetInt("MineGem");
		// A stored count of 0 leaves Mine_Active false, and only SetMine sets it true.
		if(GetGem != 0){
			Mine_Active = true;
		}
		int Upgrade_MaxLv = Singleton<DataManager>.Instance.gameData.UpgradeLv[2];
		int Upgrade_SpeedLv = Singleton<DataManager>.Instance.gameData.UpgradeLv[3];
		// Speed level 5 gives 60 - 10 = 50 seconds per gem; max level 3 gives a cap of 13.
		GetInterval = 60 -(2*Upgrade_SpeedLv);
		MaxGetGem = 10+Upgrade_MaxLv;
	}
	
	void Mine_Mining(){
		
		if(Mine_Active){
			StreamInterval += Time.deltaTime;
			// When the interval passes, one gem is added to both the field and the preference. At
			// the cap, message 210 shows only once until CheckMineFull is cleared. Either way the
			// timer restarts from 0.
			if(StreamInterval > GetInterval){
				if(MaxGetGem > GetGem){
					GetGem++;
					PlayerPrefs.SetInt("MineGem",PlayerPrefs.GetInt("MineGem")+1);
				}else{
					if(!CheckMineFull){
						MaxCheck();
						CheckMineFull = true;
					}
				}

				StreamInterval = 0;
			}
		}
	}

	void Update () {
		Mine_Mining();
	}

	void MaxCheck(){

		EffectManager.instance.SystemMessage(""+DataTableManager.Instance.GetLanguageData(210),8);
	}
}
