/*
 * Popup showing one drawn artifact's name, rarity colour, stars and icon; it destroys itself after
 * 4 or 0.8 seconds, depending on "ITEMFAST".
 */
using UnityEngine;
using System.Collections;

public class Draw_Artipact : MonoBehaviour
{
	public UILabel Label_ItemName;
	public UISprite Sprite_Item;
	public UISprite Sprite_Glow;
	public UILabel Label_Dam;
	public UILabel Label_Atspeed;
	public UILabel Label_Dps;
	public UISprite[] Sprite_Star = new UISprite[5];
	int WeaponNumber;
	public bool inweaponscene;
	float WaitTime_;

	void Start ()
	{
		if(PlayerPrefs.GetInt("ITEMFAST")==0){
			WaitTime_ = 4.0f;
		}else{
			WaitTime_ = 0.8f;
		}
		StartCoroutine(DesThisOb());

	}
	
	IEnumerator DesThisOb(){
		yield return new WaitForSeconds(WaitTime_);
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Reached through SendMessage("SetWeapon") from Artipact_Shop. The rarity must be 0 to 5,
	/// since Sprite_Star has five entries.
	/// </summary>
	public void SetWeapon(int weaponnum){
		int starnum = DataTableManager.Instance.refArtifact[weaponnum].ITEM_RARITY;

		switch (starnum) 
		{
		case 1:
			Label_ItemName.color = Color.white;
			Sprite_Glow.color = Color.white;
			break;
		case 2:
			Label_ItemName.color = Color.green;
			Sprite_Glow.color = Color.green;
			break;
		case 3:
			Label_ItemName.color = Color.blue;
			Sprite_Glow.color = Color.blue;
			break;
		case 4:
			Label_ItemName.color = Color.yellow;
			Sprite_Glow.color = Color.yellow;
			break;
		case 5:
			Label_ItemName.color = Color.red;
			Sprite_Glow.color = Color.red;
			break;
		}
		Label_ItemName.color = DataBaseScript.instance.Get_Color_By_Star(starnum);
		Sprite_Glow.color = DataBaseScript.instance.Get_Color_By_Star(starnum);
		// Alpha is set after the colour because assigning the colour also replaces its alpha.
		Sprite_Glow.alpha = 0.4f;
		// All five stars are cleared first and then the first starnum are filled. Rarity 3 fills
		// indexes 0 to 2 and leaves 3 and 4 empty.
		for (int starset = 0; starset < 5; starset++) {
			Sprite_Star[starset].spriteName ="star_empty";
		}		
		for (int starset = 0; starset < starnum; starset++) {
			Sprite_Star[starset].spriteName ="star_full";
		}
		Label_ItemName.text = ""+DataTableManager.Instance.refArtifact[weaponnum].ITEM_NAME;
		// The icon sprite name is "AR" plus the artifact id, for example "AR12".
		Sprite_Item.spriteName = "AR"+weaponnum;


	}
}
