/*
 * On start, stores 1 (game) or 0 (lobby) under the "bgm" preference, then calls BGM_MANAGER.SetBgm
 * after that write.
 */
using UnityEngine;

public class BGM_SET : MonoBehaviour {
	public enum State_BGM
	{
		TOGAME = 0,
		TOLOBBY = 1
	}
	public State_BGM STATE_BGM_;
	void Start () {
		switch(STATE_BGM_)
		{
			case State_BGM.TOGAME:
				PlayerPrefs.SetInt("bgm",1);
				BGM_MANAGER.instance.SetBgm();
				break;
			case State_BGM.TOLOBBY:
				PlayerPrefs.SetInt("bgm",0);
				BGM_MANAGER.instance.SetBgm();
				break;
			
		}
	}
	
}
