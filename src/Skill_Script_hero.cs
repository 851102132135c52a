/*
 * Runs the hero skill-equip screen, which has three equip slots (tabs) stored in
 * gameData.Selected_Skill and a pageable inventory of skill pages. Start grants the three skills
 * of every owned character, then SetUI draws the pages, the slot icons, the details of the viewed
 * skill (Select_Skill_Inven) and the action buttons. BTN_Skill reads Select_Skill_Inven through
 * the static instance to mark its selected state. Slot changes and equips are saved through
 * DataManager and then redrawn with SetUI.
 */
using UnityEngine;

public class Skill_Script_hero : MonoBehaviour {



    public static Skill_Script_hero instance;
    public int Top_numb;
    public int Select_Tap;
    public int Select_Skill_Inven;

    public GameObject[] UI_INVEN_SKILLS;

    public UILabel Label_Inven_Skills;

    public GameObject[] UI_OB_Tap_Select;
    public UISprite[] Sprite_Skill_Tap;
    public UISprite Sprite_Icon_Selected_Skill;
    public UILabel Label_Skill_Name;
    public UILabel Label_Skill_Infor;
    public UILabel Label_Skill_Cooltime;

    public GameObject BTN_BUY;
    public GameObject BTN_SELECT;
    public GameObject BTN_SELECTED;
    public GameObject BTN_LOCKED;

    public GameObject BTN_RIGHT;
    public GameObject BTN_LEFT;

    public UISprite Sprite_Buy_Btn;
    public UILabel Label_Price_Buy_Skill;

    public GameObject[] UI_ONOFF;


    void Awake()
    {

        instance = this;


    }

    /// <summary>
    /// Checks 9 character slots; each owned character unlocks the three skill indices that
    /// PlayerCharacterSkillGet returns for it. Skills are never removed here. The data is saved
    /// before the redraw.
    /// </summary>
    public void Check_Skins_Get_Skills()
    {
        for (int i = 0; i < 9; i++)
        {

            if (DataManager.Instance.gameData.CharHave[i])
            {
                int[] SkillsArray = DataBaseScript.instance.PlayerCharacterSkillGet(i);

                for (int r = 0; r < 3; r++)
                {
                    DataManager.Instance.gameData.Skill_Have[SkillsArray[r]] = true;
                }


            }

        }

        DataManager.Instance.SaveData();

        SetUI();



    }

    void Start () {

        Check_Skins_Get_Skills();

        }


    /// <summary>
    /// Turning the roots off and back on re-runs OnEnable on their children. BTN_Skill.OnEnable
    /// then calls SETUI again after its first Start, refreshing each button's selected, equipped
    /// and locked markers.
    /// </summary>
    void SetUI_Onoff()
    {

        UI_ONOFF[0].SetActive(false);
        UI_ONOFF[1].SetActive(false);

        UI_ONOFF[0].SetActive(true);
        UI_ONOFF[1].SetActive(true);


    }
    /// <summary>
    /// Top_numb and Select_Tap must be valid indices into UI_INVEN_SKILLS and the three slot
    /// arrays. Slot icons use "S" plus the equipped skill index, the same sprite naming as
    /// BTN_Skill.
    /// </summary>
    public void SetUI()
    {

        for (int i = 0; i < UI_INVEN_SKILLS.Length; i++)
        {
            UI_INVEN_SKILLS[i].SetActive(false);

        }

        UI_INVEN_SKILLS[Top_numb].SetActive(true);

        Label_Inven_Skills.text = "" + (Top_numb + 1) + " / " + UI_INVEN_SKILLS.Length;


        for (int i = 0; i < 3; i++)
        {
            UI_OB_Tap_Select[i].SetActive(false);

            Sprite_Skill_Tap[i].spriteName = "S" + DataManager.Instance.gameData.Selected_Skill[i];


        }

        UI_OB_Tap_Select[Select_Tap].SetActive(true);

       


        Sprite_Icon_Selected_Skill.spriteName = "S" + Select_Skill_Inven;
        Label_Skill_Name.text = "" + DataBaseScript.instance.PlayerSkillText(Select_Skill_Inven)[0];
        Label_Skill_Infor.text = "" + DataBaseScript.instance.PlayerSkillText(Select_Skill_Inven)[1];
        Label_Skill_Cooltime.text = DataTableManager.Instance.GetLanguageData(329) + " : " + DataBaseScript.instance.PlayerSkillCooldown(Select_Skill_Inven);

        Check_Btn();

        SetUI_Onoff();
    }

    /// <summary>
    /// An owned skill shows Select, or Selected when the current slot already holds it; an unowned
    /// skill shows only Locked. The arrows hide at the first and last page.
    /// </summary>
    void Check_Btn()
    {
        if (DataManager.Instance.gameData.Skill_Have[Select_Skill_Inven])
        {
            BTN_LOCKED.SetActive(false);
            if (DataManager.Instance.gameData.Selected_Skill[Select_Tap] == Select_Skill_Inven)
            {
                BTN_SELECT.SetActive(false);
                BTN_SELECTED.SetActive(true);
            }
            else
            {
                BTN_SELECT.SetActive(true);
                BTN_SELECTED.SetActive(false);
            }
        }
        else
        {
            BTN_LOCKED.SetActive(true);
            BTN_SELECT.SetActive(false);
            BTN_SELECTED.SetActive(false);
        }




        if (Top_numb > 0)
        {
            BTN_LEFT.SetActive(true);

        }
        else
        {
            BTN_LEFT.SetActive(false);

        }

        if (Top_numb < UI_INVEN_SKILLS.Length -1)
        {
            BTN_RIGHT.SetActive(true);

        }
        else
        {
            BTN_RIGHT.SetActive(false);

        }

    }


	void Update () {




    }

    /// <summary>
    /// When the viewed skill already sits in another slot, the two slots swap. For example, with
    /// slots [3,5,0], Select_Tap 0 and skill 5 viewed, equippedSlot is 1 and the slots become
    /// [5,3,0]. Skill 0 is never treated as equipped, so it may fill several slots.
    /// </summary>
    void Select_Skill()
    {
        bool alreadyEquipped = false;
        int equippedSlot = 0;
        for (int i = 0; i < 3; i++)
        {
            if (DataManager.Instance.gameData.Selected_Skill[i] == Select_Skill_Inven && Select_Skill_Inven != 0)
            {
                alreadyEquipped = true;
                equippedSlot = i;
            }

        }
        if (alreadyEquipped)
        {
            int previousSkill = DataManager.Instance.gameData.Selected_Skill[Select_Tap];
            DataManager.Instance.gameData.Selected_Skill[Select_Tap] = Select_Skill_Inven;
            DataManager.Instance.gameData.Selected_Skill[equippedSlot] = previousSkill;

        }
        else
        {
            DataManager.Instance.gameData.Selected_Skill[Select_Tap] = Select_Skill_Inven;


        }


        
        DataManager.Instance.SaveData();
        SetUI();
    }

    /// <summary>
    /// Takes a skill index, the value BTN_Skill.Send passes, and shows that skill's details without
    /// equipping it.
    /// </summary>
    void SetSkin(int skillIndex)
    {

        Select_Skill_Inven = skillIndex;
        SetUI();
      
    }

    /// <summary>
    /// Switching slots also views the skill in that slot, so Check_Btn opens in the Selected state.
    /// </summary>
    void SetSkill_Tap(int tapIndex)
    {

        Select_Skill_Inven = DataManager.Instance.gameData.Selected_Skill[tapIndex];
        Select_Tap = tapIndex;
        SetUI();

    }


    /// <summary>
    /// Has no bounds check of its own; Check_Btn hides the arrow at the last page, and toleft's
    /// arrow at the first page.
    /// </summary>
    void toright()
    {
        Top_numb++;
        SetUI();
    }

    void toleft()
    {
        Top_numb--;
        SetUI();

    }
}
