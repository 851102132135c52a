/*
 * Shows the version string that Main_Vip saved to PlayerPrefs.
 */
using UnityEngine;

public class Label_Version : MonoBehaviour 
{
    public UILabel Label_This_Version;
	// Use this for initialization
	void Start () 
    {
        Label_This_Version.text = "VERSION : " + PlayerPrefs.GetString("VERSION");
    }

}
