/*
 * Like Language_Set_Csv, but wraps the looked-up text: F_AddString goes before it and B_AddString
 * after.
 */
using UnityEngine;

public class Language_Set_Csv_Add : MonoBehaviour
{
    public int CSVNUM;
    public string F_AddString;
    public string B_AddString;

    // Use this for initialization
    void Start()
    {
		// The saved Language must lie in 0 to 7 to index Font_UI.
		int language = PlayerPrefs.GetInt ("Language");
		GetComponent<UILabel> ().trueTypeFont = FontManager.Instance.Font_UI [language];

		GetComponent<UILabel>().text = F_AddString + DataTableManager.Instance.GetLanguageData(CSVNUM) + B_AddString;
    }


}
