/*
 * The reverse of Vip_Active: it disables every object in Deactive_Ob for VIP builds and enables
 * them otherwise, once at Start.
 */
using UnityEngine;

public class Vip_DeActive : MonoBehaviour 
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
            Deactive_Ob[i].SetActive(false);
        }
        else
        {
            for (int i = 0; i < Deactive_Ob.Length; i++)
                Deactive_Ob[i].SetActive(true);
            
        }
    }

}
