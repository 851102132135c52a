/*
 * Gives the player a persistent ID and registers it with the IGAWorks Android plugin. Awake
 * initializes the plugin, then Start opens a session and sets the user ID.
 */
using UnityEngine;
using IgaworksUnityAOS;
public class Main_Init_Data : MonoBehaviour 
{
    string UserID;

    void Awake()
    {
        CheckID();
        IgaworksUnityPluginAOS.InitPlugin();

    }
	void Start () 
    {
        CheckID();
        IgaworksUnityPluginAOS.Common.startSession();
        IgaworksUnityPluginAOS.Common.setUserId(UserID);
	}

    void CheckID() //유저 아이디를 새로 부여하는지에 대한 구간
    {
        // On a first run the ID is a random 0–999999 plus "Player", for example 4521 gives
        // "4521Player". It is stored, so later runs and the second call in Start reuse it.
        if (PlayerPrefs.GetString("USERID") == string.Empty)
        {
            int UNIQUEID;
            UNIQUEID = Random.Range(0, 1000000);
            UserID = UNIQUEID + "Player";
                    PlayerPrefs.SetString("USERID", UserID);

        }
        else
        {
            UserID = PlayerPrefs.GetString("USERID");
        }
    }


}
