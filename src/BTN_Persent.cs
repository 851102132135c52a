/*
 * Fills five labels with the weapon draw chances for rarities 1 to 5. The labels refresh on first
 * Start and again on every later enable.
 */
using UnityEngine;

public class BTN_Persent : MonoBehaviour
{
	public int type_persent;
	public UILabel[] Label_Persent = new UILabel[5];
	float[] Persent_Items = new float[5];
	/// <summary>
	/// Set after the first SetUI. OnEnable runs before Start on first activation, so this keeps the
	/// labels from being filled twice in that frame.
	/// </summary>
	bool StartBool;

	void Start (){
		if(!StartBool){
			SetUI();
			StartBool = true;
		}
	}

	void OnEnable(){
		if(StartBool){
			SetUI();		
		}
	}

	void SetUI(){
		switch(type_persent){
		case 0:
			// The stored value is divided by 100 for display: 2550 becomes 25.5 and shows as
			// "25.5%".
			Persent_Items[0] = DataBaseScript.instance.GET_PERSENT_DRAW_WEAPON(1) / 100f;
			Persent_Items[1] = DataBaseScript.instance.GET_PERSENT_DRAW_WEAPON(2) / 100f;
			Persent_Items[2] = DataBaseScript.instance.GET_PERSENT_DRAW_WEAPON(3) / 100f;
			Persent_Items[3] = DataBaseScript.instance.GET_PERSENT_DRAW_WEAPON(4) / 100f;
			Persent_Items[4] = DataBaseScript.instance.GET_PERSENT_DRAW_WEAPON(5) / 100f;
			break;
		// Type 1 leaves Persent_Items as it is, so the labels show zeros or the last filled
		// values.
		case 1:
			break;
		}
		
		Label_Persent[0].text = ""+Persent_Items[0] +"%";
		Label_Persent[1].text = ""+Persent_Items[1] +"%";
		Label_Persent[2].text = ""+Persent_Items[2] +"%";
		Label_Persent[3].text = ""+Persent_Items[3] +"%";
		Label_Persent[4].text = ""+Persent_Items[4] +"%";
	}
}
