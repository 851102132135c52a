/*
 * Draws one artifact slot of a book grid and forwards NGUI input as a message carrying Weapon_num.
 * SETUI reads the book's current selection, the owned flags in saved game data and the artifact
 * table to set the frame, icon, stars and ACTIVE_BUTTON. It runs from Start and again on each
 * later enable. The input handlers match events against trigger, and OnClick also requires
 * ACTIVE_BUTTON, before Send delivers functionName to target or its children.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_ArtifactInBook : MonoBehaviour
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
	/// Artifact number for this slot; it picks the sprite, the table row and the owned flag, and it
	/// is the value Send passes along.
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
		
		if(Book_Script.instance.SelectedArtifactNum == Weapon_num)
			Sprite_Flame.color = Color.green;
		else
			Sprite_Flame.color = Color.white;
		
		// Shows the slot only when Weapon_num is at most MaxArtifactNumber: with a maximum of 20,
		// slot 20 passes (21 > 20) and slot 21 falls to the blank branch.
		if(DataBaseScript.instance.MaxArtifactNumber+1 > Weapon_num)
		{
			Sprite_Item.spriteName = "AR"+Weapon_num;
			
			
			if(Singleton<DataManager>.Instance.gameData.Artifact_Book[Weapon_num])
			{
				Sprite_Item.alpha = 1.0f;
				Sprite_Item.color = Color.white;
				Sprite_Flame.alpha = 1.0f;
				OB_HAVE.SetActive(true);
				OB_DONTHAVE.SetActive(false);
			}
			else
			{
				// An artifact not yet owned appears as a dark, half-transparent silhouette in a
				// faded frame.
				Sprite_Item.color = Color.black;
				Sprite_Item.alpha = 0.5f;
				Sprite_Flame.alpha = 0.3f;
				OB_HAVE.SetActive(false);
				OB_DONTHAVE.SetActive(true);
			}
			
			StarOb.SetActive(true);
			
			int star = DataTableManager.Instance.refArtifact[Weapon_num].ITEM_RARITY;
			// This message is sent without DontRequireReceiver, so StarOb needs a component with a
			// SetStar method, such as SetGradeStar.
			StarOb.SendMessage("SetStar",star);
		
			// ACTIVE_BUTTON is set true only here, so OnClick sends only for artifacts within
			// range.
			ACTIVE_BUTTON = true;
			Sprite_Color.color = DataBaseScript.instance.Get_Color_By_Star(star);
			Sprite_Color.alpha = 0.2f;
		}
		else 
		{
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
		// On first activation OnEnable runs before Start, so FirstRun is still false and Start
		// does the first draw; later re-enables redraw against the current selection.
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
			// A deselect always passes through as a hover end, but a select counts as hover only
			// under the controller scheme.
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
		// and each active descendant, and each receives Weapon_num.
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
