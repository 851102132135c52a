/*
 * Drives one dungeon-group button in an NGUI menu. SETUI reads map progress from SelectMap_New and
 * the saved clear counts to show or hide the button, its current-map marker, its star count and
 * its clear flags, and it runs again whenever the object is re-enabled after its first Start. NGUI
 * input events are filtered by the chosen trigger and forwarded by Send, which passes num as the
 * message argument. Clicks forward only while the button is active.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Select_Dun : MonoBehaviour {
	
	/// <summary>
	/// Group index; group n covers maps n*10+1 through n*10+10 in SETUI.
	/// </summary>
	public int num;
	public GameObject StarOb;
	
	public GameObject ThisOb;
	
	public UILabel Label_etc;
	public UISprite Sprite_Icon;
	public GameObject Ob_Magic;
	
	public GameObject Flag_Allclear;
	public GameObject Flag_NotClear;
	public GameObject Ob_Dot;
	public bool ACTIVE_BUTTON;
	
	private bool FirstRun;
	
	/// <summary>
	/// Target game object that will receive the callback.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// Name of the function that will be called on the target game object.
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
	/// Event trigger condition -- click, hover, press, or release event will set the callback.
	/// </summary>

	public Trigger trigger = Trigger.OnClick;
	/// <summary>
	/// Whether the message will be sent to children scripts.
	/// </summary>

	public bool includeChildren = false;
	

	bool mStarted = false;

	void SETUI(){
		
		int Max = num * 10;
		
		
		// The button opens once the unlocked map count reaches the group's lower bound, e.g. num 2
		// needs MaxMap >= 20; group 0 opens whenever MaxMap is at least 0.
		if(SelectMap_New.instance.MaxMap >= Max )
		{
			ThisOb.SetActive(true);
			ACTIVE_BUTTON = true;
			
		}
		else
		{
			ThisOb.SetActive(false);
			ACTIVE_BUTTON = false;
			
		}
		
		// Marks the group that holds the current map, e.g. NowMap 25 lights only num 2 (20 < 25 <=
		// 30). When NowMap is 0, only group 0 is switched on and other groups keep the marker
		// state they already had.
		if( SelectMap_New.instance.NowMap > Max && SelectMap_New.instance.NowMap <= (Max + 10) )
		{
			Ob_Magic.SetActive(true);
		}
		else if(SelectMap_New.instance.NowMap == 0)
		{
			if(num == 0){
				Ob_Magic.SetActive(true);
			}
		}
		else
		{
			Ob_Magic.SetActive(false);
		}
		
		
		
		int GetStarNum = 0;
	
		// Three stars when the clear count for the current difficulty covers the whole group, e.g.
		// num 1 needs 20. Difficulty 0 reads ClearStage, 1 and 2 read eventClear at that index,
		// and any other value leaves 0 stars.
		switch(SelectMap_New.instance.Diffi)
		{
			case 0:
				if( Singleton<DataManager>.Instance.gameData.ClearStage >= (num+1) * 10 )
				{
					GetStarNum = 3; //Star Num
				}
				break;
				
			case 1:
				if( Singleton<DataManager>.Instance.gameData.eventClear[1] >= (num+1) * 10 )
				{
					GetStarNum = 3; //Star Num
				}
				break;
				
			case 2:
				if( Singleton<DataManager>.Instance.gameData.eventClear[2] >= (num+1) * 10 )
				{
					GetStarNum = 3; //Star Num
				}
				break;
		}
		
		
		// DontRequireReceiver means no error is raised if StarOb has no SetStar handler.
		StarOb.SendMessage("SetStar", GetStarNum, SendMessageOptions.DontRequireReceiver);
		
		
		
		// Fully cleared when MaxMap reaches the group's upper bound, e.g. num 1 needs 20. The
		// not-cleared flag is hidden in both branches.
		if(SelectMap_New.instance.MaxMap >= (num+1) * 10)
		{
			//Complete Flag
		
			Flag_Allclear.SetActive(true);
			Flag_NotClear.SetActive(false);
		}
		else
		{
			//Not Complete
			
			Flag_Allclear.SetActive(false);
			Flag_NotClear.SetActive(false);
		}
	}
	void Start ()
	{
		mStarted = true;
		SETUI();
		FirstRun = true;
	}

	/// <summary>
	/// OnEnable runs before Start, so FirstRun is still false on the first enable and SETUI is not
	/// doubled; later enables refresh the UI. The hover state is replayed only once Start has run.
	/// </summary>
	void OnEnable () { if (FirstRun) SETUI(); if (mStarted) OnHover(UICamera.IsHighlighted(gameObject)); }

	
	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)) Send();
		}
	}

	
	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease)) Send();
		}
	}

	
	void OnSelect (bool isSelected)
	{
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}

	void OnClick ()
	{
		// Unlike the other triggers, a click also needs ACTIVE_BUTTON from SETUI, so locked groups
		// ignore clicks.
		if (enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON) 
		{
			Send();
		}
		else
		{
		}
	}

	
	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick) Send();
	}
	
	void Send ()
	{
		if (string.IsNullOrEmpty(functionName)) return;

		// An unset target falls back to this object, and the fallback is kept for later sends.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				// Each active object in the target's hierarchy, the target included, gets the
				// message with num as its argument.
				t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
		}
	}
}
