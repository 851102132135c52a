using UnityEngine;

public class Hide_Banner : MonoBehaviour 
{
	void Start () 
    {
        // Needs FullAD_InGame_DALTERIO to have run Start first, since instance is set there.
        FullAD_InGame_DALTERIO.instance.HideBanner();
	}
}
