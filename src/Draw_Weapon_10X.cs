/*
 * Panel for a ten-weapon draw. It passes each weapon id to one of ten child popups. After a fixed
 * 30 seconds it resets Weapon_Shop.WS_State and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Draw_Weapon_10X : MonoBehaviour
{
	public GameObject[] WEAPONOB;

	float WaitTime_ = 30f;
	
	void Start ()
	{

		StartCoroutine(DesThisOb());	
	}
	
	IEnumerator DesThisOb(){
		yield return new WaitForSeconds(WaitTime_);
		Desthis();
	}
	
	/// <summary>
	/// Needs at least ten entries in both getintarray and WEAPONOB; entry a goes to popup a.
	/// </summary>
	public void SetWeapon_10x(int[] getintarray){

		for (int a = 0; a < 10; a++) {
			WEAPONOB[a].SendMessage("SetWeapon",getintarray[a]);
		}
			

	}
	
	private void Desthis(){
		Weapon_Shop.instance.WS_State = 0;
		Destroy(this.gameObject);
	}
}
