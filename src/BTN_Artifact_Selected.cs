using UnityEngine;
using System.Collections;

/// <summary>
/// Button that shows the artifact equipped in the slot picked by
/// Artifact_Script.instance.Artifact_1_State and sends num to a handler when clicked.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Artifact_Selected : MonoBehaviour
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
	
	
	public int num;		
	public GameObject StarOb;
	public GameObject OB_LOCK;
	public UISprite Sprite_Item;
	public UISprite Sprite_Color;
	public UILabel Label_Plus;
	public bool ACTIVE_BUTTON;
	
	bool FirstRun = false; 
	bool mStarted = false;
	
	/// <summary>
	/// Refreshes the slot again 0.1 seconds after enabling, so data changed in the same frame as
	/// the enable is still shown.
	/// </summary>
	IEnumerator go_wait()
	{
		
		yield return new WaitForSeconds(0.1f);
		SETUI();
	}

	void SETUI()
	{
		
			int itemnum = 0;
			int plus = 0;
			bool _lock = false;
		
		// A state outside 0 to 2 falls through with itemnum 0, which shows the slot as empty.
		switch(Artifact_Script.instance.Artifact_1_State)
		{
			case 0:
			itemnum = Singleton<DataManager>.Instance.gameData.Artifact_Inven[0];
			plus = Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[0];
			_lock = Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[0];
		break;
			
			case 1:
			itemnum = Singleton<DataManager>.Instance.gameData.Artifact_Inven[1];
			plus = Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[1];
			_lock = Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[1];
		break;
			
			case 2:
			itemnum = Singleton<DataManager>.Instance.gameData.Artifact_Inven[2];
			plus = Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[2];
			_lock = Singleton<DataManager>.Instance.gameData.Artipact_Equip_Lock[2];
		break;
		}
		
		// An empty slot still sets sprite "AR0", so the atlas has to hold a sprite with that name.
		Sprite_Item.spriteName = "AR"+itemnum;
		
		if(itemnum != 0)
		{
			Label_Plus.text = "+"+plus;
			ACTIVE_BUTTON = true;
			StarOb.SetActive(true);
			// Rarity is read only for a nonzero itemnum, so refArtifact needs no entry for 0.
			int star = DataTableManager.Instance.refArtifact[itemnum].ITEM_RARITY;
			StarOb.SendMessage("SetStar",star);			
			if(_lock)
				OB_LOCK.SetActive(true);	
			else
				OB_LOCK.SetActive(false);
		}
		else 
		{
			Label_Plus.text = string.Empty;
			ACTIVE_BUTTON = false;
			StarOb.SetActive(false);
			OB_LOCK.SetActive(false);
		}	

		
		// The slot whose num matches the selected artifact is tinted green and every other slot
		// white.
		if(Artifact_Script.instance.Artifact_Numb_State == num)		        					   
			Sprite_Color.color = Color.green;
		else
			Sprite_Color.color = Color.white;			 
	}
	

	/// <summary>
	/// SETUI runs here and not in OnEnable on the first enable, because FirstRun is set only after
	/// it. This keeps the first refresh after the other scripts have started.
	/// </summary>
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
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
		// Started by string name, so a StopCoroutine call would need the same name.
		StartCoroutine("go_wait");		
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
		// ACTIVE_BUTTON is false for an empty slot, so a click on an empty slot sends nothing. The
		// other triggers do not check it.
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

	/// <summary>
	/// Sends num as the single argument. A missing receiver is ignored, and an empty functionName
	/// sends nothing.
	/// </summary>
	void Send ()
	{		
		if (string.IsNullOrEmpty(functionName)) return;
		// When no target is assigned, the button itself becomes the target, and that target is
		// kept for later sends.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] list = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = list.Length; i < imax; ++i)
			{
				Transform t = list[i];
				t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);								
			}
		}
		else
		{
			target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			
		}
	}
}
