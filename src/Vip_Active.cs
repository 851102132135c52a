/*
 * Enables every object in Deactive_Ob for VIP builds and disables them otherwise, once at Start.
 * Main_Vip's Awake must have run first.
 */
using UnityEngine;

public class Vip_Active : MonoBehaviour 
{
    public GameObject[] Deactive_Ob;
	// Use this for initialization
	void Start () 
    {
        Vip_Active_All();
	}

    void Vip_Active_All()
    {
        if (Main_Vip.instance.Vip)
        {
            for(int i =0; i<Deactive_Ob.Length;i++)
            Deactive_Ob[i].SetActive(true);
        }
        else
        {
            for (int i = 0; i < Deactive_Ob.Length; i++)
                Deactive_Ob[i].SetActive(false);
            
        }
    }

}
