/*
 * Drives an item codex with two tabs: weapons (Book_State 0) and artifacts (Book_State 1). Awake
 * marks starting items as seen, sets both tabs to their first page and first item, and fills the
 * weapon detail panel. Entry buttons send an item number to SelectSword_Btn, which stores it for
 * the active tab and redraws that tab's detail panel from DataTableManager rows and DataBaseScript
 * formulas. The arrow buttons page through the inventory pages, and the tab buttons switch
 * Book_State. Other objects reach the panel through the static instance.
 */
using UnityEngine;

public class Book_Script : MonoBehaviour
{

    public static Book_Script instance;

    [HideInInspector]
    public int Book_State; //0 weapon //1 artifact 
    [HideInInspector]
    public int WeaponState;
    [HideInInspector]
    public int SelectedWeaponNum;
    [HideInInspector]
    public int ArtifactState;
    [HideInInspector]
    public int SelectedArtifactNum;

    public UILabel Label_Index_Wepaon;
    public UISprite[] Sprite_T_Btn;
    public GameObject[] UI_INVEN_ARTI_WEAPON; //weapon/arti
    public GameObject[] UI_INVEN_WEAPON;
    public UILabel Label_MAXLV;
    public UILabel Label_WeaponName;
    public UILabel Label_Dps;
    public UILabel Label_Dps_all;
    public UILabel Label_Dam;
    public UILabel Label_Dam_all;
    public UILabel Label_Ats;
    public UILabel Label_Sp;
    public GameObject WeaponStarob;
    public UISprite Sprite_Weapon;

    public UILabel Label_MAXLV_ARTIPACT;

    public UILabel Label_Index_Artifact;
    public GameObject[] UI_INVEN_ARTIFACT;
    public UILabel Label_ArtifactName;
    public UILabel Label_ArtifactPersent;
    public UILabel Label_ArtifactInforText;
    
    public UILabel Label_ArtifactPersent_Max;
    public UILabel Label_ArtifactInforText_Max;

    public GameObject ArtifactStarob;
    public UISprite Sprite_Artifact;

    void Awake()
    {

        instance = this;
        InvenCheck();
        Book_State = 0;
        WeaponState = 0;
        ArtifactState = 0;
        SelectedWeaponNum = 1;
        SelectedArtifactNum = 1;
        SetUI_T();
        SetUI_InvenWeapon();
        SetUI_InvenArtifact();
        SetUI_WeaponInfor();



    }

    void Start()
    {


    }

    /// <summary>
    /// Runs its body only while the saved FIRSTBOOK value is 0 or 1; PlayerPrefs.GetInt returns 0
    /// for a missing key, so a first launch qualifies. Each of the first 60 Sword_Index and
    /// Artifact_Index entries is marked as seen in the books. Writing 2 afterwards stops it from
    /// running again. Both index arrays need at least 60 entries, and each value must be a valid
    /// book index.
    /// </summary>
    void InvenCheck()
    {

        if (PlayerPrefs.GetInt("FIRSTBOOK") == 0 || PlayerPrefs.GetInt("FIRSTBOOK") == 1)
        {

            for (int i = 0; i < 60; i++)
            {

                int NUMKEY = DataManager.Instance.gameData.Sword_Index[i];

                DataManager.Instance.gameData.Weapon_Book[NUMKEY] = true;

                int NUMKEY_ARTI = DataManager.Instance.gameData.Artifact_Index[i];

                DataManager.Instance.gameData.Artifact_Book[NUMKEY_ARTI] = true;

            }

            DataManager.Instance.SaveData();
            PlayerPrefs.SetInt("FIRSTBOOK", 2);
        }
        else
        {
        }

    }



    /// <summary>
    /// Uses the artifact's rarity to find its maximum level, then shows the bonus twice: once at
    /// level 0 and once at that maximum level. Awake does not call this, so the artifact panel is
    /// filled only after an artifact is selected on the artifact tab.
    /// </summary>
    void SetUI_ArtifactInfor()
    {

        int rarity = DataTableManager.Instance.refArtifact[SelectedArtifactNum].ITEM_RARITY;

        int maxlv = DataBaseScript.instance.MAX_LV_ARTIPACT_WITH_STAR(rarity);

        Label_MAXLV_ARTIPACT.text = "MAX LV : " + maxlv;

        ArtifactStarob.SendMessage("SetStar", rarity, SendMessageOptions.DontRequireReceiver);


        Sprite_Artifact.spriteName = "AR" + SelectedArtifactNum;

        Label_ArtifactName.text = "" + DataTableManager.Instance.refArtifact[SelectedArtifactNum].ITEM_NAME;

        string valueSign = string.Empty;
        // Artifact type 8 shows a bare number; every other type gets a percent suffix.
        if (DataTableManager.Instance.refArtifact[SelectedArtifactNum].ITME_TYPE == 8)
        {
            valueSign = "";
        }
        else
        {
            valueSign = "%";
        }

        Label_ArtifactInforText.text = "" + DataBaseScript.instance.GetArtifactData_String(DataTableManager.Instance.refArtifact[SelectedArtifactNum].ITME_TYPE);
        Label_ArtifactPersent.text = "+" + DataBaseScript.instance.GetArtiDataValue(SelectedArtifactNum, 0) + valueSign; //+ 20%

        Label_ArtifactInforText_Max.text = "" + DataBaseScript.instance.GetArtifactData_String(DataTableManager.Instance.refArtifact[SelectedArtifactNum].ITME_TYPE);
        Label_ArtifactPersent_Max.text = "+" + DataBaseScript.instance.GetArtiDataValue(SelectedArtifactNum, maxlv) + valueSign; //+ 20%




    }

    /// <summary>
    /// DPS is damage divided by attack speed. For example, damage 50 at speed 2.0 gives 25, shown
    /// truncated to an int. The max DPS uses the first value of GetWeaponData at the rarity's
    /// maximum level, divided by the same base speed.
    /// </summary>
    void SetUI_WeaponInfor()
    {

        int Dam = DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_DAMAGE;
        float atSpeed = DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_ATSPEED;
        float dps = (float)Dam / atSpeed;

        int maxlv = DataBaseScript.instance.MAX_LV_WITH_STAR(DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_RARITY);

        float dps_max = DataTableManager.Instance.GetWeaponData(maxlv, SelectedWeaponNum)[0] / atSpeed;






        int star = DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_RARITY;


        Label_WeaponName.text = "" + DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_NAME;
        Label_Dps.text = "" + (int)dps;
        Label_Dps_all.text = "" + (int)dps_max;



        int maxlv_ = DataBaseScript.instance.MAX_LV_WITH_STAR(star);
        Label_MAXLV.text = "MAX LV : " + maxlv_;


        Label_Dam.text = "" + DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_DAMAGE;
        Label_Dam_all.text = "" + (int)DataTableManager.Instance.GetWeaponData(maxlv_, SelectedWeaponNum)[0];
        Label_Ats.text = "" + DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITEM_ATSPEED;

        string specialText = DataBaseScript.instance.Dataget_WeaponSpeacialText(DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITME_TYPE);

        Label_Sp.text = "" + specialText;

        // Special-ability text is white for weapon types 0 and 1 and yellow for every other type.
        if (DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITME_TYPE == 0 || DataTableManager.Instance.refWeapon[SelectedWeaponNum].ITME_TYPE == 1)
        {
            Label_Sp.color = Color.white;
        }
        else
        {
            Label_Sp.color = Color.yellow;
        }

        WeaponStarob.SendMessage("SetStar", star, SendMessageOptions.DontRequireReceiver);






        // Pads the weapon number to three digits: 7 becomes "WS007", 42 becomes "WS042" and 123
        // becomes "WS123". Numbers of 1000 or more match no branch, so the previous sprite stays.
        if (SelectedWeaponNum < 10)
        {
            Sprite_Weapon.spriteName = "WS00" + SelectedWeaponNum;
        }
        else if (SelectedWeaponNum >= 10 && SelectedWeaponNum < 100)
        {
            Sprite_Weapon.spriteName = "WS0" + SelectedWeaponNum;
        }

        else if (SelectedWeaponNum >= 100 && SelectedWeaponNum < 1000)
        {
            Sprite_Weapon.spriteName = "WS" + SelectedWeaponNum;
        }


    }


    /// <summary>
    /// Receives an item number from an entry button. The active tab decides whether the number is
    /// stored as the weapon or the artifact selection, and only that tab's detail panel is redrawn.
    /// </summary>
    void SelectSword_Btn(int getnum_)
    {


        if (Book_State == 0)
        {
            EffectManager.instance.AudioPlay(0);
            SelectedWeaponNum = getnum_;
            SetUI_T();
            SetUI_WeaponInfor();
        }
        else if (Book_State == 1)
        {
            EffectManager.instance.AudioPlay(0);
            SelectedArtifactNum = getnum_;
            SetUI_T();
            SetUI_ArtifactInfor();
        }

    }







    /// <summary>
    /// Stops at the last page, so WeaponState stays between 0 and UI_INVEN_WEAPON.Length - 1.
    /// </summary>
    void Btn_Right()
    {

        if (WeaponState < UI_INVEN_WEAPON.Length - 1)
        {
            EffectManager.instance.AudioPlay(0);
            WeaponState++;
            SetUI_InvenWeapon();
        }

    }

    void Btn_Left()
    {

        if (WeaponState > 0)
        {
            EffectManager.instance.AudioPlay(0);
            WeaponState--;
            SetUI_InvenWeapon();
        }

    }



    /// <summary>
    /// Uses the same bounds as the weapon arrows, applied to ArtifactState and UI_INVEN_ARTIFACT.
    /// </summary>
    void Btn_Right_arti()
    {

        if (ArtifactState < UI_INVEN_ARTIFACT.Length - 1)
        {
            EffectManager.instance.AudioPlay(0);
            ArtifactState++;
            SetUI_InvenArtifact();
        }

    }

    void Btn_Left_arti()
    {

        if (ArtifactState > 0)
        {
            EffectManager.instance.AudioPlay(0);
            ArtifactState--;
            SetUI_InvenArtifact();
        }

    }




    /// <summary>
    /// Hides every page and then shows the current one, so exactly one page is visible. The counter
    /// is 1-based: page index 0 of 3 reads "1/3".
    /// </summary>
    void SetUI_InvenWeapon()
    {

        Label_Index_Wepaon.text = (WeaponState + 1).ToString() + "/" + UI_INVEN_WEAPON.Length;


        for (int i = 0; i < UI_INVEN_WEAPON.Length; i++)
        {
            UI_INVEN_WEAPON[i].SetActive(false);
        }
        UI_INVEN_WEAPON[WeaponState].SetActive(true);


    }


    void SetUI_InvenArtifact()
    {

        Label_Index_Artifact.text = (ArtifactState + 1).ToString() + "/" + UI_INVEN_ARTIFACT.Length;

        for (int i = 0; i < UI_INVEN_ARTIFACT.Length; i++)
        {
            UI_INVEN_ARTIFACT[i].SetActive(false);
        }

        UI_INVEN_ARTIFACT[ArtifactState].SetActive(true);


    }




    /// <summary>
    /// Sprite_T_Btn and UI_INVEN_ARTI_WEAPON are indexed together, so UI_INVEN_ARTI_WEAPON needs at
    /// least as many entries. The active tab's button turns green and only its inventory root stays
    /// active.
    /// </summary>
    void SetUI_T()
    {

        for (int i = 0; i < Sprite_T_Btn.Length; i++)
        {
            Sprite_T_Btn[i].color = Color.white;
            UI_INVEN_ARTI_WEAPON[i].SetActive(false);
        }
        Sprite_T_Btn[Book_State].color = Color.green;
        UI_INVEN_ARTI_WEAPON[Book_State].SetActive(true);

    }

    /// <summary>
    /// Switches tabs without redrawing any detail panel, so each panel keeps whatever it last
    /// showed.
    /// </summary>
    void Btn_T(int tnum_)
    {
        EffectManager.instance.AudioPlay(0);
        Book_State = tnum_;
        SetUI_T();
    }
}
