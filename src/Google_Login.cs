/*
 * On start, begins Play Games sign-in through Prime31 unless a player is already signed in.
 */
using UnityEngine;

public class Google_Login : MonoBehaviour {
	
	public Google_Login()
	{
		
	} 
	void Start () {
		if (!Prime31.PlayGameServices.isSignedIn())
		{
			Prime31.PlayGameServices.authenticate();
		}
	}
}
