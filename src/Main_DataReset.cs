/*
 * On start, clears UNITYADS, marks FIRSTRUN_, and resets any Language of 8 or more to 0.
 */
using UnityEngine;

public class Main_DataReset : MonoBehaviour {

	void Start () 
	{
		PlayerPrefs.SetInt("UNITYADS", 0);

		StartCheck();
	}

	void CheckArray()
	{

	}


	void StartCheck()
	{
		if(PlayerPrefs.GetInt("FIRSTRUN_")	== 0)
		{
			PlayerPrefs.SetInt("FIRSTRUN_", 1);
		}
		
		// Keeps Language usable as the lobby's Glow_Language index.
		if(PlayerPrefs.GetInt("Language") >= 8)
		{
			PlayerPrefs.SetInt("Language", 0);
		}
	}

}
