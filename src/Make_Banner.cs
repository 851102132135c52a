using UnityEngine;

public class Make_Banner : MonoBehaviour 
{
	void Start () 
    {        
        // Needs FullAD_InGame_DALTERIO.instance already set; otherwise this throws.
        FullAD_InGame_DALTERIO.instance.MakeBanner();
	}
}
