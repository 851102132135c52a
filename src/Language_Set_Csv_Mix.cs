/*
 * On Start, sets the label to F_AddString, the text of CSVNUM, M_AddString, the text of CSVNUM2
 * and B_AddString, in that order. The font is the one for the saved language, and an unknown id
 * adds an empty string.
 */
using UnityEngine;

public class Language_Set_Csv_Mix : MonoBehaviour
{
    public string F_AddString;
    public int CSVNUM;
    public string M_AddString;
    public int CSVNUM2;
    public string B_AddString;

    // Use this for initialization
    void Start()
    {
		int language = PlayerPrefs.GetInt ("Language");
		GetComponent<UILabel> ().trueTypeFont = FontManager.Instance.Font_UI [language];

		GetComponent<UILabel>().text = F_AddString + DataTableManager.Instance.GetLanguageData(CSVNUM) + M_AddString + DataTableManager.Instance.GetLanguageData (CSVNUM2) + B_AddString;
    }


}
