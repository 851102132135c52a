/*
 * Runs a shop screen for characters and pets (called souls here). Choosing an entry sends a
 * message to a preview object. It then rebuilds buttons, labels and sprites from DataBaseScript
 * tables and DataManager save data. Owned characters live in gameData.CharHave, but the equipped
 * character is kept in PlayerPrefs under "Character"; pets use gameData.Pet_Have and
 * gameData.Selected_Pet. Purchases spend gameData.gem, mark the entry owned, save and redraw.
 * Awake sets the static instance and fills in starting pet ownership, then Start reads the saved
 * character and builds the character, tab and pet views.
 */
using JsonFx.Json;
using UnityEngine;

public class Character_Script : MonoBehaviour
{
    /// <summary>
    /// pet_index_ is later used unchecked to index Pet_Have and the pet tables, so it must be in
    /// range. DontRequireReceiver means no error is raised if Ob_pet has no SetPET handler.
    /// </summary>
    private void SetSoul(int pet_index_)
    {
        Select_Pet = pet_index_;
        Ob_pet.SendMessage("SetPET", pet_index_, SendMessageOptions.DontRequireReceiver);
        SetUI_Pet();
    }

    private void SetUI_Pet()
    {
        // Turning the root off and on again makes Unity run OnDisable and OnEnable on its
        // components before the labels are refilled.
        UI_PET_ALL.SetActive(false);
        UI_PET_ALL.SetActive(true);
        var petData = DataBaseScript.instance.Get_Data_Pet(Select_Pet);
        var petText = DataBaseScript.instance.Get_Data_Pet_String(Select_Pet);
        // The first entry of the pet data is the gem price and is cached for tobuy_Soul; text
        // entry 0 is the name and entry 1 the description.
        Price_Buy_Soul = petData[0];
        Label_Soul_Name.text = @"" + petText[0];
        Label_Soul_Infor.text = @"" + petText[1];
        Label_Price_Soul.text = @"" + DataBaseScript.instance.Get_String_Number_Gold(Price_Buy_Soul);
        // Shows one of three button states. Owned and equipped shows the Selected button, owned
        // but not equipped shows Select, and not owned shows Buy. Buy is dimmed when the gems fall
        // short, e.g. 90 gems against a price of 100 gives alpha 0.35.
        if (DataManager.Instance.gameData.Pet_Have[Select_Pet])
        {
            BTN_BUY_SOUL.SetActive(false);
            if (DataManager.Instance.gameData.Selected_Pet == Select_Pet)
            {
                BTN_SELECT_SOUL.SetActive(false);
                BTN_SELECTED_SOUL.SetActive(true);
                return;
            }

            BTN_SELECT_SOUL.SetActive(true);
            BTN_SELECTED_SOUL.SetActive(false);
            return;
        }
        else
        {
            BTN_BUY_SOUL.SetActive(true);
            BTN_SELECT_SOUL.SetActive(false);
            BTN_SELECTED_SOUL.SetActive(false);
            if (DataManager.Instance.gameData.gem >= Price_Buy_Soul)
            {
                Spriet_Btn_Buy_SOUL.alpha = 1f;
                return;
            }

            Spriet_Btn_Buy_SOUL.alpha = 0.35f;
        }
    }

    /// <summary>
    /// Relies on Price_Buy_Soul cached by the last SetUI_Pet call for the current Select_Pet. Too
    /// few gems makes it return silently, and a purchase also equips the pet.
    /// </summary>
    private void tobuy_Soul()
    {
        if (DataManager.Instance.gameData.gem >= Price_Buy_Soul)
        {
            DataManager.Instance.gameData.gem -= Price_Buy_Soul;
            DataManager.Instance.gameData.Pet_Have[Select_Pet] = true;
            DataManager.Instance.gameData.Selected_Pet = Select_Pet;
            DataManager.Instance.SaveData();
            SetUI_Pet();
            EffectManager.instance.AudioPlay(1);
        }
    }

    /// <summary>
    /// Audio clip 0 is used for plain clicks and clip 1 for completed purchases throughout this
    /// class.
    /// </summary>
    private void Select_Soul()
    {
        DataManager.Instance.gameData.Selected_Pet = Select_Pet;
        DataManager.Instance.SaveData();
        SetUI_Pet();
        EffectManager.instance.AudioPlay(0);
    }

    private void Awake()
    {
        // The ownership setup runs here so it is saved before Start calls SetUI_Pet.
        instance = this;
        Set_Data_First_Pet();
    }

    private void Set_Data_First_Pet()
    {
        // Pet 0 is marked owned, and pet 3 is granted whenever INAPP[4] is nonzero; the data is
        // saved on every call.
        if (!DataManager.Instance.gameData.Pet_Have[0])
        {
            DataManager.Instance.gameData.Pet_Have[0] = true;
        }

        if (DataManager.Instance.gameData.INAPP[4] != 0)
        {
            DataManager.Instance.gameData.Pet_Have[3] = true;
        }

        DataManager.Instance.SaveData();
    }

    private void Start()
    {
        // GetInt returns 0 when the key is missing, so on first launch character 0 is previewed.
        SelectedChar = PlayerPrefs.GetInt("Character");
        SETUI();
        FrameManager.instance.SetFrame();
        UI_State = 0;
        SetUI_Inven();
        SetUI_Pet();
    }

    private void SetUI_Inven()
    {
        // The loop length comes from UI_INVEN_RIGHT, so UI_INVEN_BOT and Sprite_Inven_UI need at
        // least as many entries, and UI_State must be a valid index.
        for (var i = 0; i < UI_INVEN_RIGHT.Length; i++)
        {
            UI_INVEN_RIGHT[i].SetActive(false);
            UI_INVEN_BOT[i].SetActive(false);
            Sprite_Inven_UI[i].color = Color.white;
        }

        // E.g. with UI_State 2, every tab is first reset to white and hidden, then only tab 2 is
        // shown and tinted green.
        UI_INVEN_RIGHT[UI_State].SetActive(true);
        UI_INVEN_BOT[UI_State].SetActive(true);
        Sprite_Inven_UI[UI_State].color = Color.green;
    }

    private void Selectbot(int tabIndex)
    {
        UI_State = tabIndex;
        SetUI_Inven();
        EffectManager.instance.AudioPlay(0);
    }

    private void SetSkill()
    {
        // Expects at least three skill ids for the character. Each PlayerSkillText result gives
        // the name at [0] and the description at [1].
        var skills = DataBaseScript.instance.PlayerCharacterSkillGet(SelectedChar);
        Label_SkillName[0].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[0])[0];
        Label_SkillName[1].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[1])[0];
        Label_SkillName[2].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[2])[0];
        var cooldown1 = DataBaseScript.instance.PlayerSkillCooldown(skills[0]);
        var cooldown2 = DataBaseScript.instance.PlayerSkillCooldown(skills[1]);
        var cooldown3 = DataBaseScript.instance.PlayerSkillCooldown(skills[2]);
        // Produces "description\n(caption : cooldown)", where the caption is language entry 329,
        // e.g. a cooldown of 5 ends with " : 5)".
        Label_SkillText[0].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[0])[1] +
                                  "\n(" +
                                  DataTableManager.Instance.GetLanguageData(329) +
                                  " : " +
                                  cooldown1 +
                                  ")";
        Label_SkillText[1].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[1])[1] +
                                  "\n(" +
                                  DataTableManager.Instance.GetLanguageData(329) +
                                  " : " +
                                  cooldown2 +
                                  ")";
        Label_SkillText[2].text = @"" + DataBaseScript.instance.PlayerSkillText(skills[2])[1] +
                                  "\n(" +
                                  DataTableManager.Instance.GetLanguageData(329) +
                                  " : " +
                                  cooldown3 +
                                  ")";
        // Sprite names are "S" plus the skill id, e.g. skill 12 uses sprite "S12".
        SPRTIE_SKILLIMG[0].spriteName = "S" + skills[0];
        SPRTIE_SKILLIMG[1].spriteName = "S" + skills[1];
        SPRTIE_SKILLIMG[2].spriteName = "S" + skills[2];
    }

    private void CheckHave()
    {
        // Ob_Lockimg and Ob_SelectLabel are indexed in parallel with SPRITE_CHARBTN. Unowned
        // characters get a lock icon and alpha 0.3.
        for (var i = 0; i < SPRITE_CHARBTN.Length; i++)
        {
            if (DataManager.Instance.gameData.CharHave[i])
            {
                Ob_Lockimg[i].SetActive(false);
                SPRITE_CHARBTN[i].alpha = 1f;
            }
            else
            {
                Ob_Lockimg[i].SetActive(true);
                SPRITE_CHARBTN[i].alpha = 0.3f;
            }

            Ob_SelectLabel[i].SetActive(false);
        }

        // The marker follows the equipped character from PlayerPrefs, not the previewed
        // SelectedChar.
        var savedChar = PlayerPrefs.GetInt("Character");
        Ob_SelectLabel[savedChar].SetActive(true);
        // Uses the same three-state button logic as the pets. Here the Buy button's alpha is set
        // in SETUI instead.
        if (DataManager.Instance.gameData.CharHave[SelectedChar])
        {
            if (SelectedChar == PlayerPrefs.GetInt("Character"))
            {
                BTN_SELECT.SetActive(false);
                BTN_BUY.SetActive(false);
                BTN_SELECTED.SetActive(true);
                return;
            }

            BTN_SELECT.SetActive(true);
            BTN_BUY.SetActive(false);
            BTN_SELECTED.SetActive(false);
            return;
        }
        else
        {
            BTN_SELECT.SetActive(false);
            BTN_BUY.SetActive(true);
            BTN_SELECTED.SetActive(false);
        }
    }

    private void SETUI()
    {
        // UI_SELECTED_PLAYER must have at least as many entries as SPRITE_CHARBTN.
        for (var i = 0; i < SPRITE_CHARBTN.Length; i++)
        {
            UI_SELECTED_PLAYER[i].SetActive(false);
        }

        UI_SELECTED_PLAYER[SelectedChar].SetActive(true);
        Label_Price.text = @"" + DataBaseScript.instance.Get_String_Number_Gold(Char_Price[SelectedChar]);
        // Char_Price is indexed by SelectedChar. The Buy button drops to alpha 0.4 when gems are
        // short.
        if (DataManager.Instance.gameData.gem >= Char_Price[SelectedChar])
        {
            Spriet_Btn_Buy.alpha = 1f;
        }
        else
        {
            Spriet_Btn_Buy.alpha = 0.4f;
        }

        CheckHave();
        SetSkill();
        SetCharName();
    }

    private void SetCharName()
    {
        Label_HeroName.text = @"" + DataBaseScript.instance.HeroName[SelectedChar];
    }

    /// <summary>
    /// Only changes the preview; Select is what writes the choice to PlayerPrefs.
    /// </summary>
    private void SetChar(int charnum)
    {
        EffectManager.instance.AudioPlay(0);
        SelectedChar = charnum;
        Playerob.SendMessage("SetChar", charnum, SendMessageOptions.DontRequireReceiver);
        SETUI();
    }

    private void Select()
    {
        EffectManager.instance.AudioPlay(0);
        PlayerPrefs.SetInt("Character", SelectedChar);
        SETUI();
    }

    private void tobuy()
    {
        // Save data is reloaded first, so the gem check uses the stored values, not in-memory
        // changes.
        DataManager.Instance.LoadData();
        if (DataManager.Instance.gameData.gem >= Char_Price[SelectedChar])
        {
            DataManager.Instance.gameData.gem -= Char_Price[SelectedChar];
            // The bought character's three skills become gameData.Selected_Skill. Buying does not
            // equip the character, because PlayerPrefs is left unchanged.
            DataManager.Instance.gameData.CharHave[SelectedChar] = true;
            var skills = DataBaseScript.instance.PlayerCharacterSkillGet(SelectedChar);
            DataManager.Instance.gameData.Selected_Skill[0] = skills[0];
            DataManager.Instance.gameData.Selected_Skill[1] = skills[1];
            DataManager.Instance.gameData.Selected_Skill[2] = skills[2];
            DataManager.Instance.SaveData();
            SETUI();
            EffectManager.instance.AudioPlay(1);
            // Language entry 291 is shown as a system message with argument 7. Achievement 14 is
            // then reported after the skin skill check.
            EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(291), 7);
            Skill_Script_hero.instance.Check_Skins_Get_Skills();
            SocialManager.instance.AchieveEnd(14);
            return;
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// Assigned in Awake, so if several instances exist, the last one to wake is the one stored.
    /// </summary>
    public static Character_Script instance;

    /// <summary>
    /// Gem prices indexed by character, in the same order as SPRITE_CHARBTN.
    /// </summary>
    public int[] Char_Price;

    public UISprite[] SPRITE_CHARBTN;

    public GameObject[] Ob_Lockimg;

    public GameObject[] Ob_SelectLabel;

    /// <summary>
    /// The previewed character; the equipped one lives in PlayerPrefs under "Character".
    /// </summary>
    public int SelectedChar;

    public GameObject Playerob;

    public GameObject[] UI_SELECTED_PLAYER;

    public GameObject BTN_BUY;

    public UISprite Spriet_Btn_Buy;

    public GameObject BTN_SELECT;

    public GameObject BTN_SELECTED;

    public UILabel Label_Price;

    public UILabel Label_HeroName;

    public UISprite[] SPRTIE_SKILLIMG = new UISprite[3];

    public UILabel[] Label_SkillName = new UILabel[3];

    public UILabel[] Label_SkillText = new UILabel[3];

    /// <summary>
    /// Index of the active inventory tab; Start sets it to 0.
    /// </summary>
    public int UI_State;

    public GameObject[] UI_INVEN_RIGHT;

    public GameObject[] UI_INVEN_BOT;

    public UISprite[] Sprite_Inven_UI;

    /// <summary>
    /// Index of the pet currently shown, set by SetSoul.
    /// </summary>
    public int Select_Pet;

    public GameObject Ob_pet;

    public GameObject UI_PET_ALL;

    public GameObject BTN_BUY_SOUL;

    public UISprite Spriet_Btn_Buy_SOUL;

    public GameObject BTN_SELECT_SOUL;

    public GameObject BTN_SELECTED_SOUL;

    public UILabel Label_Price_Soul;

    /// <summary>
    /// Cached by SetUI_Pet and read by tobuy_Soul.
    /// </summary>
    private int Price_Buy_Soul;

    public UILabel Label_Soul_Name;

    public UILabel Label_Soul_Infor;
}
