/*
 * Shows the banner again when the scene starts.
 */
using UnityEngine;

public class Out_Banner : MonoBehaviour 
{
	void Start () 
    {
        FullAD_InGame_DALTERIO.instance.OutBanner();
	}
}
