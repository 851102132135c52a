/*
 * Draws one weapon inventory slot and forwards NGUI input as a message carrying the slot number.
 * SETUI reads the sword id, upgrade level and lock flag stored at Weapon_num in saved game data,
 * then uses the id to look up rarity and icon. An id of 0 marks an empty slot, which hides the
 * icon and disables clicking. The view is built in Start and rebuilt on each later enable, and the
 * input handlers match events against trigger before Send delivers functionName.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Weapon : MonoBehaviour
{						
	public enum Trigger
	{
		/// <summary>
		/// On mouse or touch release, if the previous OnPress was called on this object.
		/// </summary>
		
		OnClick,
		
		/// <summary>
		/// On mouse or finger hover. Doesn't work with multi-touch.
		/// </summary>

		OnMouseOver,

		/// <summary>
		/// On mouse or finger hover end. Doesn't work with multi-touch.
		/// </summary>

		OnMouseOut,

		/// <summary>
		/// Mouse or touch down event.
		/// </summary>

		OnPress,

		/// <summary>
		/// Mouse or touch up event.
		/// </summary>

		OnRelease,

		/// <summary>
		/// Mouse or touch up event, only called if the mouse hasn't moved much.
		/// </summary>

		OnDoubleClick,
	}			

	/// <summary>
	/// Slot index into the Sword_ arrays, not a weapon table id; Send passes this slot number.
	/// </summary>
	public int Weapon_num;
	public UILabel Label_Num;
	public GameObject StarOb;
	public UISprite Sprite_Flame;
	public UISprite Sprite_Item;	
	public UISprite Sprite_Color;
	
	public GameObject OB_SELECTED;
	public GameObject OB_LOCK;
	
	public bool ACTIVE_BUTTON;
	
	bool FirstRun = false; 
	bool mStarted = false;
	
	/// <summary>
	/// Weapon table id held in the slot; SETUI treats 0 as an empty slot.
	/// </summary>
	int Index_This = 1;
	int Plus_This;
	int Star_This;
	bool Lock_This = false;
	
	void SETUI()
	{				
		Index_This = Singleton<DataManager>.Instance.gameData.Sword_Index[Weapon_num];
		Plus_This = Singleton<DataManager>.Instance.gameData.Sword_Plus[Weapon_num];
		Lock_This = Singleton<DataManager>.Instance.gameData.Sword_Lock[Weapon_num];
				
		// A level of 3 shows "+3"; a level of zero or below leaves the label blank.
		Label_Num.text = "+"+Plus_This;
		if(Plus_This <= 0)
			Label_Num.text = string.Empty;
		
		if(Weapon_Script.instance.SeletedSword == Weapon_num)
			OB_SELECTED.SetActive(true);
		else
			OB_SELECTED.SetActive(false);
		
		if(Index_This != 0)
		{		
			ACTIVE_BUTTON = true;
			// Rarity comes from the table row for the stored id, so refWeapon must have a row for
			// every id a slot can hold.
			Star_This = DataTableManager.Instance.refWeapon[Index_This].ITEM_RARITY;
			
			StarOb.SetActive(true);
			StarOb.SendMessage("SetStar",Star_This,SendMessageOptions.DontRequireReceiver);
		
			Sprite_Item.gameObject.SetActive(true);
			// The icon name comes from DataBaseScript rather than being built from the id.
			Sprite_Item.spriteName = ""+DataBaseScript.instance.Get_Weapon_Icon_Name(Index_This);
			
			Sprite_Color.color = DataBaseScript.instance.Get_Color_By_Star(Star_This);			
			Sprite_Flame.color = Color.gray;
			Sprite_Flame.alpha = 1.0f;
		}
		else
		{
			ACTIVE_BUTTON = false;			
			Star_This = 1;
			StarOb.SetActive(false);
		
			Sprite_Item.gameObject.SetActive(false);
			
			Sprite_Color.color = Color.white;
			Sprite_Flame.color = Color.gray;
			// An empty slot keeps a grey frame at half opacity with the icon and stars hidden.
			Sprite_Flame.alpha = 0.5f;
			
		}
		
		// The lock overlay follows Sword_Lock whether or not the slot holds a weapon.
		if(Lock_This)
			OB_LOCK.SetActive(true);
		else
			OB_LOCK.SetActive(false);
		
		
	}
		
	void Start ()
	{
		mStarted = true;
		SETUI();
		FirstRun = true;
	}

	void OnEnable ()
	{
		if(FirstRun)
			SETUI();
		// Before Start has run, mStarted is false and no hover is replayed; after that, a
		// re-enabled slot re-sends its current highlight state.
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
	}
	

	void OnHover (bool isOver)
	{
		

		if (enabled)
		{
			if ((isOver && trigger == Trigger.OnMouseOver) ||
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
				Send();
		}
	}

	void OnSelect (bool isSelected)
	{
		if (enabled)
		{
			if (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)
				OnHover(isSelected);
		}
	}

	void OnClick ()
	{
		// Only the click trigger checks ACTIVE_BUTTON, so an empty slot sends nothing on click
		// while other triggers still send.
		if (enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON )
			Send();
		else 
			return;
	}

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick)
			Send();
	}	

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	void Send ()
	{
		
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] list = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = list.Length; i < imax; ++i)
			{
				Transform t = list[i];
				t.gameObject.SendMessage(functionName, Weapon_num, SendMessageOptions.DontRequireReceiver);								
			}
		}
		else
		{
			target.SendMessage(functionName, Weapon_num, SendMessageOptions.DontRequireReceiver);
			
		}
	}
}
