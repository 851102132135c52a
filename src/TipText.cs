/*
 * Shows a random tip from the language table once at Start.
 */
using UnityEngine;

public class TipText : MonoBehaviour
{
	public UILabel Label_TipText;
	public int TipTextNumber;

	void Start ()
	{
		// The integer Random.Range excludes its upper bound, so TipTextNumber 20 picks ids 1 to
		// 19.
		int tipnum = Random.Range(1, TipTextNumber);
		Label_TipText.text = DataTableManager.Instance.GetLanguageData(tipnum);
	}
}
