/*
 * On Start, shows three combined artifact stats: entry 3 plus 10 percent, entry 4 plus 50 percent,
 * and entry 7 with a plus sign.
 */
using UnityEngine;

public class PlayerAbil_Etc : MonoBehaviour {

	public UILabel[] Label_PAE;

	void Start () 
	{
		SetUI();
	}

	void SetUI()
	{
		float[] value_artipact = DataBaseScript.instance.DataGetArtipackMix();

		// Each value is truncated before the addition, so 3.7 shows as 13%.
		Label_PAE[0].text = (int)value_artipact[3]+10 + "%";
		Label_PAE[1].text = (int)value_artipact[4]+50 + "%";
		Label_PAE[2].text = "+"+(int)value_artipact[7] + "";
	}
}
