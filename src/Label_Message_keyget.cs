/*
 * Shows how many silver and gold keys were gained, from a two-entry array in which index 0 is
 * silver and index 1 is gold.
 */
using UnityEngine;

public class Label_Message_keyget : MonoBehaviour
{
	public UILabel Label_S;
	public UILabel Label_G;
	public GameObject OB_GOLD_KEY;

	public void SetLabelMessage(int[] GetStringData){
		Label_S.text = "+"+GetStringData[0];
		Label_G.text = "+"+GetStringData[1];
		// The gold key icon is hidden when no gold keys were gained.
		if(GetStringData[1] == 0){
			OB_GOLD_KEY.SetActive(false);
		}else{
			OB_GOLD_KEY.SetActive(true);
		}
	}

	void Desob(){
		Destroy(this.gameObject);
	}
}
