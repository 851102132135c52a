/*
 * showleaderboard and ShowAchieve open the Play Games leaderboard or achievement screen when a
 * player is signed in. Otherwise they only start sign-in and do not open the screen afterwards.
 */
using UnityEngine;

public class WORLDSCORE : MonoBehaviour {
	
	public WORLDSCORE()
	{
		
	} 
	void Start () {
	
	}
	
	void showleaderboard()
	{
		if(Prime31.PlayGameServices.isSignedIn()){
			Prime31.PlayGameServices.showLeaderboards();
		}else{
			Prime31.PlayGameServices.authenticate();
		}
	}
	
	void ShowAchieve()
	{		
		if(Prime31.PlayGameServices.isSignedIn()){
			Prime31.PlayGameServices.showAchievements();
		}else{
			Prime31.PlayGameServices.authenticate();
		}
	}
}
