/*
 * On Start, gives this object's UILabel the font for the saved Language index and the CSVNUM text
 * from DataTableManager.
 */
using UnityEngine;

public class Language_Set_Csv : MonoBehaviour
{
    public int CSVNUM;

    // Use this for initialization
    void Start()
    {
		int language = PlayerPrefs.GetInt ("Language");
		GetComponent<UILabel> ().trueTypeFont = FontManager.Instance.Font_UI [language];
        GetComponent<UILabel>().text = "" + DataTableManager.Instance.GetLanguageData(CSVNUM);
    }


}
