/*
 * Once at startup, sets the attached label's font from the saved language index and its text to a
 * language-table entry between PRI and BACK.
 */
using UnityEngine;

public class Language_Csv_plus : MonoBehaviour {

    public string PRI;
    public string BACK;
    public int CSVNUM;

    // Use this for initialization
    void Start () {
		int language = PlayerPrefs.GetInt ("Language");
		GetComponent<UILabel> ().trueTypeFont = FontManager.Instance.Font_UI [language];
        GetComponent<UILabel>().text = PRI + DataTableManager.Instance.GetLanguageData(CSVNUM) + BACK;
    }
	

}
