/*
 * Applies the saved frame rate setting and keeps the screen awake. It runs on Awake and again
 * whenever SetFrame is called.
 */
using UnityEngine;

public class FrameManager : MonoBehaviour

{

	public static FrameManager instance;

	void Awake()
	{
		instance = this;
		SetFrame();
	}

	public void SetFrame(){
		
		// Turning vSync off lets Application.targetFrameRate take effect.
		QualitySettings.vSyncCount = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// "fps" 0 gives 60, 1 gives 30 and 2 gives 15; any other value keeps the current target.
		switch(PlayerPrefs.GetInt("fps"))
		{
		case 0:
			Application.targetFrameRate = 60;
			break;
		case 1:
			Application.targetFrameRate = 30;
			break;
		case 2:
			Application.targetFrameRate = 15;
			break;
		}	
	}
}
