/*
 * Popup for one drawn weapon: it shows name, rarity colour, stars, damage, attack speed and damage
 * per second, and reports rarity achievements. On its own it destroys itself after WaitTime_. When
 * part of a ten-draw panel, it leaves its removal to Draw_Weapon_10X.
 */
using UnityEngine;
using System.Collections;

public class Draw_Weapon : MonoBehaviour
{
	public UILabel Label_ItemName;
	public UISprite Sprite_Item;
	public UISprite Sprite_Glow;
	public UILabel Label_Dam;
	public UILabel Label_Atspeed;
	public UILabel Label_Dps;
	public UISprite[] Sprite_Star = new UISprite[5];
	int WeaponNumber;
	/// <summary>
	/// When false, removing the popup also resets Weapon_Shop.WS_State to 0. That reopens the shop,
	/// whose tab buttons check WS_State.
	/// </summary>
	public bool inweaponscene;
	float WaitTime_;
	/// <summary>
	/// Set on entries inside a Draw_Weapon_10X panel so that each entry does not start its own
	/// destroy timer.
	/// </summary>
	public bool bool_10x;
	
	void Start ()
	{
		if(PlayerPrefs.GetInt("ITEMFAST")==0){
			WaitTime_ = 4.0f;
		}else{
			WaitTime_ = 0.8f;
		}
		if(!bool_10x){
			StartCoroutine(DesThisOb());	
		}

	}
	
	IEnumerator DesThisOb(){
		yield return new WaitForSeconds(WaitTime_);
		if(!inweaponscene){
			Weapon_Shop.instance.WS_State = 0;
		}
		Destroy(this.gameObject);
	}
	
	public void SetWeapon(int weaponnum){

		int starnum = DataTableManager.Instance.refWeapon[weaponnum].ITEM_RARITY;
		int setdam = DataTableManager.Instance.refWeapon[weaponnum].ITEM_DAMAGE;
		float setasp = DataTableManager.Instance.refWeapon[weaponnum].ITEM_ATSPEED;
		// The division is float because setasp is a float: damage 30 at speed 1.5 gives 20.
		float setdps = setdam/setasp;
		string weaponSpriteName = string.Empty;
		
		// The id is zero-padded to three digits: 7 becomes "WS007", 42 becomes "WS042", and 123
		// stays "WS123".
		if(weaponnum < 10){
			weaponSpriteName ="WS00"+weaponnum;
		}else if(weaponnum >= 10 && weaponnum < 100){
			weaponSpriteName ="WS0"+weaponnum;
		}else if(weaponnum >= 100 && weaponnum < 1000){
			weaponSpriteName ="WS"+weaponnum;			
		}
		// Rarities 2 to 5 each complete the achievement numbered one below the rarity; rarity 1
		// completes none.
		switch (starnum) 
		{
		case 1:
			break;
		case 2:
			SocialManager.instance.AchieveEnd(1);
			break;
		case 3:
			SocialManager.instance.AchieveEnd(2);
			break;
		case 4:
			SocialManager.instance.AchieveEnd(3);
			break;
		case 5:
			SocialManager.instance.AchieveEnd(4);
			break;
		}
		Label_ItemName.color = DataBaseScript.instance.Get_Color_By_Star(starnum);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_By_Star(starnum);
		Sprite_Glow.alpha = 0.3f;
		for (int starset = 0; starset < 5; starset++) {
			Sprite_Star[starset].spriteName ="star_empty";
		}		
		for (int starset = 0; starset < starnum; starset++) {
			Sprite_Star[starset].spriteName ="star_full";
		}
		Label_ItemName.text = ""+DataTableManager.Instance.refWeapon[weaponnum].ITEM_NAME;
		Sprite_Item.spriteName = weaponSpriteName;
		Label_Dam.text = ""+setdam;
		Label_Atspeed.text = ""+setasp;
		// The displayed value is truncated, so 20.7 shows as "20".
		Label_Dps.text = ""+(int)setdps;


	}
}
