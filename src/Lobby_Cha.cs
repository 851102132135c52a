/*
 * Gives the lobby character the animator controller chosen by the "Character" preference. An unset
 * preference reads as 0.
 */
using UnityEngine;

public class Lobby_Cha : MonoBehaviour
{
	public Animator PlayerAni;
	public RuntimeAnimatorController[] AC;

	void Start ()
	{
		SetChar(PlayerPrefs.GetInt("Character"));
	}

	public void SetChar(int charnum){
		PlayerAni.runtimeAnimatorController = AC[charnum];
	}
	
}
