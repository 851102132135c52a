using UnityEngine;

public class Weapon_Database : MonoBehaviour {
	public static Weapon_Database instance;
	[System.Serializable]
	public class Sworddata{
		public int Plus;
		public int SwordNum;
	}
	
	public Sworddata[] SwordInven = new Sworddata[60];
	public int[] Pluse = new int[60];
	public int[] SwordNum = new int[60];
	/// <summary>
	/// Replaces inspector values with fresh 60-slot arrays and copies the saved sword indexes and
	/// plus levels. SwordInven's slots stay null.
	/// </summary>
	void Awake () {
		instance = this;
		SwordInven = new Sworddata[60];
		Pluse = new int[60];
		SwordNum = new int[60];

		GetDataSword ();
	}


	/// <summary>
	/// The argument is ignored; the call only reloads the sword data.
	/// </summary>
	public void SetSelect(int SW_NUM){
		GetDataSword ();
	}
	public void GetDataSword(){
		for(int i=0 ; i<60 ; i++){
			SwordNum[i] = Singleton<DataManager>.Instance.gameData.Sword_Index[i];		
			Pluse[i] = Singleton<DataManager>.Instance.gameData.Sword_Plus[i];
		}
	}
}
