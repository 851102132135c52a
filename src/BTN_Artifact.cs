/*
 * A bag slot button. It shows the artifact in gameData bag slot num and, on its chosen NGUI event,
 * sends functionName to target with num as the argument. SETUI draws the icon, level, rarity stars
 * and lock marker, and tints the button green when Artifact_Script.instance has this slot
 * selected. An empty slot clears ACTIVE_BUTTON so clicks are ignored.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Artifact : MonoBehaviour
{
    public int num;
    public GameObject StarOb;
    public GameObject OB_LOCK;
    public UISprite Sprite_Item;
    public UISprite Sprite_Color;
    public UILabel Label_Plus;

    /// <summary>
    /// Only OnClick checks this flag; the other triggers send even for an empty slot.
    /// </summary>
    public bool ACTIVE_BUTTON;
    /// <summary>
    /// Stays false until Start has run, so OnEnable skips drawing before then.
    /// </summary>
    bool FirstRun;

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
	/// Target object on which to call the functions.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// Name of the function to call on the target.
	/// </summary>

	public string functionName;

	/// <summary>
	/// When to trigger the notification.
	/// </summary>

	public Trigger trigger = Trigger.OnClick;

	/// <summary>
	/// When true, every object under target receives the message, not just target.
	/// </summary>
	public bool includeChildren = false;

	bool mStarted = false;

    /// <summary>
    /// Reads the slot's index, level and lock flag and redraws from them; a level of 0 or less
    /// shows no "+" label.
    /// </summary>
    void SETUI()
    {
        int artifact_Numb = Singleton<DataManager>.Instance.gameData.Artifact_Index[num];
        int artifact_Lv = Singleton<DataManager>.Instance.gameData.Artifact_Lv[num];
        bool artifact_Lock = Singleton<DataManager>.Instance.gameData.Artipact_Bag_Lock[num]; 

        Sprite_Item.spriteName = "AR" + artifact_Numb;

        if (Artifact_Script.instance.Artifact_Numb_State == num)
        {
			Sprite_Color.color = Color.green ;
        }
        else
        {
			Sprite_Color.color = Color.white ;
        }

        if (artifact_Numb == 0)
        {
            Label_Plus.text = string.Empty;
            ACTIVE_BUTTON = false ;
            StarOb.SetActive(false);
            Sprite_Color.alpha = 0.3f ;
            Sprite_Item.gameObject.SetActive(false);
            OB_LOCK.SetActive(false);
        }
        else
        {
            Label_Plus.text = "+" + artifact_Lv;
            if (artifact_Lv <= 0)
            {
                Label_Plus.text = string.Empty;
            }
            ACTIVE_BUTTON = true;
            StarOb.SetActive(true);
            int star_ = DataTableManager.Instance.refArtifact[artifact_Numb].ITEM_RARITY;
            StarOb.SendMessage("SetStar", star_);
            Sprite_Color.alpha = 1f ;
            Sprite_Item.gameObject.SetActive(true);

            if (artifact_Lock)
            {
                OB_LOCK.SetActive(true);
            }
            else
            {
                OB_LOCK.SetActive(false);
            }
        }
    }

	/// <summary>
	/// On first activation OnEnable runs before Start, so Start does the first draw and then sets
	/// FirstRun.
	/// </summary>
	void Start ()
	{
        mStarted = true;
        SETUI();
		FirstRun = true;
    }

	void OnEnable ()
	{
        // Redraws on each later activation so the slot reflects changes made while it was hidden.
        if (FirstRun)
        {
            SETUI();
        }
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
	}

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ( (isOver && trigger == Trigger.OnMouseOver) ||
				(!isOver && trigger == Trigger.OnMouseOut))
			{
				Send();
			}
		}
	}

	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) ||
				(!isPressed && trigger == Trigger.OnRelease))
			{
				Send();
			}
		}
	}

	void OnSelect (bool isSelected)
	{
		// Deselection, or selection under the controller scheme, is handled as a hover.
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}

	void OnClick ()
	{
        if ( enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON ) Send();
	}

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick) Send();
	}

	void Send ()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		// With no target set, the message goes to this object and the target stays set to it
		// afterwards.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
                t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
            // num is the argument, so the receiving method must take one int, or none.
            target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
		}
	}
}
