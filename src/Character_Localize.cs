/*
 * Sets the three skill-name labels and the three skill-text labels to the UI font for the saved
 * language once, on Start.
 */
using UnityEngine;
public class Character_Localize : MonoBehaviour {


    public UILabel[] Label_SkillName;


    public UILabel[] Label_SkillText;





    // Use this for initialization
    void Start () {


        SetFont();

    }

    void SetFont()
    {

        // The saved language is an index into FontManager.Font_UI; when the key is absent, GetInt
        // gives 0, which selects the first font.
        int language = PlayerPrefs.GetInt("Language");


        Label_SkillName[0].trueTypeFont = FontManager.Instance.Font_UI[language];
        Label_SkillName[1].trueTypeFont = FontManager.Instance.Font_UI[language];
        Label_SkillName[2].trueTypeFont = FontManager.Instance.Font_UI[language];

        Label_SkillText[0].trueTypeFont = FontManager.Instance.Font_UI[language];
        Label_SkillText[1].trueTypeFont = FontManager.Instance.Font_UI[language];
        Label_SkillText[2].trueTypeFont = FontManager.Instance.Font_UI[language];



    }


}
