using UnityEngine;



/// <summary>
/// Attaching this script to any object will let you specify a function and a game object to call that function on.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Skill : MonoBehaviour
{
    /// <summary>
    /// Skill inventory button. It is sent as the message argument, so receivers get the skill
    /// number instead of nothing.
    /// </summary>
    public int Skill_Index;
    public UILabel Label_Plus;
    public UISprite[] Sprite_Flame;
    public UISprite Sprite_Item;


    public GameObject OB_SELECTED;
    public GameObject OB_EQUIPED;
    public GameObject OB_LOCK;




    /// <summary>
    /// OnClick only fires while this is true. SETUI sets it.
    /// </summary>
    public bool ACTIVE_BUTTON;
    private bool FirstRun;

    /// <summary>
    /// Shows the icon, the selected frame, the equipped mark if any of the three equip slots holds
    /// this skill, and the lock if the skill is not owned.
    /// </summary>
    void SETUI()
    {
        ACTIVE_BUTTON = true;
        Sprite_Item.spriteName = "S" + Skill_Index;
        if (Skill_Script_hero.instance.Select_Skill_Inven == Skill_Index)
        {
            OB_SELECTED.SetActive(true);
        }
        else
        {
            OB_SELECTED.SetActive(false);
        }

        OB_EQUIPED.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            if (DataManager.Instance.gameData.Selected_Skill[i] == Skill_Index)
            {
                OB_EQUIPED.SetActive(true);
            }
        }


        if (DataManager.Instance.gameData.Skill_Have[Skill_Index])
        {
            OB_LOCK.SetActive(false);
        }
        else
        {
            OB_LOCK.SetActive(true);
        }
    }

    /// <summary>
    /// Target game object on which to call the functions.
    /// </summary>
    public GameObject target;

    /// <summary>
    /// Name of the function to call on the target.
    /// </summary>
    public string functionName;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }

    /// <summary>
    /// When to send the message.
    /// </summary>
    public Trigger trigger = Trigger.OnClick;

    /// <summary>
    /// Whether to also include children in the event.
    /// </summary>
    public bool includeChildren = false;

    bool mStarted = false;

    void Start()
    {
        mStarted = true;
        SETUI();
        // FirstRun is set after the first SETUI, so the initial enable before Start does not read
        // Skill_Script_hero state early. Re-enables after that refresh the button.
        FirstRun = true;
    }

    void OnEnable() { if (FirstRun) SETUI(); if (mStarted) OnHover(UICamera.IsHighlighted(gameObject)); }

    void OnHover(bool isOver)
    {
        if (enabled)
        {
            if (isOver && trigger == Trigger.OnMouseOver ||
                !isOver && trigger == Trigger.OnMouseOut) Send();
        }
    }
    void OnPress(bool isPressed)
    {
        if (enabled)
        {
            if (isPressed && trigger == Trigger.OnPress ||
                !isPressed && trigger == Trigger.OnRelease)
                Send();
        }
    }

    void OnSelect(bool isSelected)
    {
        if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
            OnHover(isSelected);
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON == true)
        {
            Send();

        }
        else
        {

        }
    }
    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

    /// <summary>
    /// Call the specified function on the target.
    /// </summary>

    void Send()
    {
        // With no function name nothing is sent. An unset target falls back to this object and is
        // kept for later sends.
        if (string.IsNullOrEmpty(functionName)) return;
        if (target == null) target = gameObject;

        if (includeChildren)
        {
            Transform[] transforms = target.GetComponentsInChildren<Transform>();

            for (int i = 0, imax = transforms.Length; i < imax; ++i)
            {
                Transform t = transforms[i];
                t.gameObject.SendMessage(functionName, Skill_Index, SendMessageOptions.DontRequireReceiver);
            }
        }
        else target.SendMessage(functionName, Skill_Index, SendMessageOptions.DontRequireReceiver);
    }
}
