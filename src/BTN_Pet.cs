using UnityEngine;

/// <summary>
/// Button for one pet id. It shows whether the pet is selected in the UI, equipped in saved data,
/// or locked because it is not owned.
/// </summary>
[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Pet : MonoBehaviour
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

	public int Pet_num;
	public UILabel Label_Plus;
	public UISprite[] Sprite_Flame;
	public UISprite Sprite_Item;
	
	public GameObject OB_SELECTED;
	public GameObject OB_EQUIPED;
	public GameObject OB_LOCK;
	
	public bool ACTIVE_BUTTON;
	
	bool FirstRun = false; 
	bool mStarted = false;

	void SETUI()
	{		
		// Every pet slot can be clicked, including locked ones, so the handler has to deal with
		// pets the player does not own.
		ACTIVE_BUTTON = true; 
		// "Selected" is the current UI choice in Character_Script, while "equipped" comes from
		// gameData.Selected_Pet. The two can differ.
		if(Character_Script.instance.Select_Pet == Pet_num)
			OB_SELECTED.SetActive(true);
		else OB_SELECTED.SetActive(false);
		
		if(Singleton<DataManager>.Instance.gameData.Selected_Pet == Pet_num)
			OB_EQUIPED.SetActive(true);
		else OB_EQUIPED.SetActive(false);
		
		// Pet_Have is indexed by Pet_num and must cover every pet id placed in the scene.
		if(Singleton<DataManager>.Instance.gameData.Pet_Have[Pet_num])
			OB_LOCK.SetActive(false);
		else OB_LOCK.SetActive(true);
		
				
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

	/// <summary>
	/// Sends Pet_num as the single argument. A missing receiver is ignored.
	/// </summary>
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
				t.gameObject.SendMessage(functionName, Pet_num, SendMessageOptions.DontRequireReceiver);								
			}
		}
		else
		{
			target.SendMessage(functionName, Pet_num, SendMessageOptions.DontRequireReceiver);
			
		}
	}
}
