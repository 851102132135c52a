/*
 * Draws one weapon entry of a book grid and forwards NGUI input as a message carrying Weapon_num,
 * which here is the weapon table id itself. SETUI marks the book's selected weapon with a green
 * frame, builds the icon name from the id, dims weapons not yet recorded in Weapon_Book, and shows
 * rarity stars and a rarity tint. Ids above MaxWeaponNumber get a blank entry with ACTIVE_BUTTON
 * false, so clicks on them are ignored. The entry refreshes in Start and on each later enable.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_WeaponInBook : MonoBehaviour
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
	/// Used directly as the index into Weapon_Book and refWeapon.
	/// </summary>
	public int Weapon_num;
	public UILabel Label_Num;
	
	public GameObject StarOb;
	public UISprite Sprite_Flame;
	public UISprite Sprite_Item;	
	public UISprite Sprite_Color;
	
	public GameObject OB_HAVE;
	public GameObject OB_DONTHAVE;
	
	public bool ACTIVE_BUTTON;
	
	bool FirstRun = false; 
	bool mStarted = false;

	void SETUI()
	{
		Label_Num.text = "no."+Weapon_num;
		
		if(Book_Script.instance.SelectedWeaponNum == Weapon_num)
			Sprite_Flame.color = Color.green;
		else
			Sprite_Flame.color = Color.white;
		
		// The bound is inclusive: with MaxWeaponNumber 50, id 50 is shown and 51 is blank.
		if(DataBaseScript.instance.MaxWeaponNumber >= Weapon_num)
		{
			
			// Pads the id to three digits: 7 gives "WS007", 42 gives "WS042", 123 gives "WS123".
			// For 1000 or more, no branch matches and the sprite name stays as it was.
			if(Weapon_num < 10)
				Sprite_Item.spriteName = "WS00"+Weapon_num;
			else if(Weapon_num >= 10 && Weapon_num < 100)
				Sprite_Item.spriteName = "WS0"+Weapon_num;
			else if(Weapon_num >= 100 && Weapon_num < 1000)
				Sprite_Item.spriteName = "WS"+Weapon_num;
			
			if(Singleton<DataManager>.Instance.gameData.Weapon_Book[Weapon_num])
			{
				Sprite_Item.alpha = 1.0f;
				Sprite_Flame.alpha = 1.0f;
				Sprite_Item.color = Color.white;
				OB_HAVE.SetActive(true);
				OB_DONTHAVE.SetActive(false);
			}
			else 
			{
				// A weapon not yet in the book appears as a dark, half-transparent silhouette in a
				// faded frame.
				Sprite_Item.color = Color.black;
				Sprite_Item.alpha = 0.5f;
				Sprite_Flame.alpha = 0.3f;
				OB_HAVE.SetActive(false);
				OB_DONTHAVE.SetActive(true);
			}
			
			StarOb.SetActive(true);
			
			int star = DataTableManager.Instance.refWeapon[Weapon_num].ITEM_RARITY;
			StarOb.SendMessage("SetStar",star);
		
			ACTIVE_BUTTON = true;
			Sprite_Color.color = DataBaseScript.instance.Get_Color_By_Star(star);
			// The rarity tint is kept at 20% opacity behind the icon.
			Sprite_Color.alpha = 0.2f;
		}
		else 
		{
			// The blank branch hides the tint object and the stars and points the icon at "AR0".
			Sprite_Item.spriteName = "AR0";
			Sprite_Color.gameObject.SetActive(false);
			StarOb.SetActive(false);
			ACTIVE_BUTTON = false;
		}
		
				
	}
		
	void Start ()
	{
		mStarted = true;
		SETUI();
		FirstRun = true;
	}

	void OnEnable ()
	{
		// On first activation OnEnable runs before Start, so FirstRun skips this call and Start
		// does the first draw.
		if(FirstRun)
			SETUI();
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
		// With no target the message goes to this object; with includeChildren it goes to target
		// and each active descendant, and each receives the id.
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
