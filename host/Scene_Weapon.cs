/*
 * Builds the weapon scene under Weapon_Script: three top tabs over the weapon, equipment and
 * potion panels. The weapon panel gets 60 inventory tiles on five pages, a sell popup and the draw
 * prefab. The equipment panel gets eight armour slots and a PlayerAbility_Set, and the potion
 * panel gets gem and purple upgrade buttons. Once everything exists, all panels are hidden except
 * the weapon panel and its first page.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Weapon()
	{
		Managers();
		Kit.Add<Weapon_Database>("Weapon_Database");
		Weapon_Script ws = Kit.Add<Weapon_Script>("Weapon_Script");
		ws.SPRITE_TOPBTN = Kit.Adds<UISprite>("SPRITE_TOPBTN", 3, ws);
		ws.UI_WEAPON = Kit.Ob("UI_WEAPON", ws);
		ws.UI_EQUIPMENT = Kit.Ob("UI_EQUIPMENT", ws);
		ws.UI_POTION = Kit.Ob("UI_POTION", ws);

		Transform weapon = ws.UI_WEAPON.transform;
		ws.UI_ALL = Kit.Ob("UI_ALL", weapon);
		ws.UI_POPUP_SELL = Kit.Ob("UI_POPUP_SELL", weapon);
		Transform sell = ws.UI_POPUP_SELL.transform;
		ws.Sprite_Flame_SelectWeapon = Kit.Adds<UISprite>("Sprite_Flame_SelectWeapon", 2, sell);
		ws.Sprite_Star_Sell = Kit.Adds<UISprite>("Sprite_Star_Sell", 5, sell);
		ws.Sprite_Star_Sell_All = Kit.Adds<UISprite>("Sprite_Star_Sell_All", 5, sell);
		ws.Sprite_S_Flame = Kit.Adds<UISprite>("Sprite_S_Flame", 2, weapon);
		ws.UI_S_INVEN = Kit.Obs("UI_S_INVEN", 5, ws.UI_ALL.transform);
		// Tile i goes on page i / 12, so each page holds 12 tiles: tiles 0 to 11 on page 0, tile
		// 25 on page 2, and tile 59 on page 4. Every tile calls SelectSword_Btn on the
		// Weapon_Script object.
		for (int i = 0; i < 60; i++)
		{
			BTN_Weapon tile = Kit.Add<BTN_Weapon>("BTN_Weapon_" + i, ws.UI_S_INVEN[i / 12].transform);
			tile.Weapon_num = i;
			tile.target = ws.gameObject;
			tile.functionName = "SelectSword_Btn";
			tile.StarOb = GradeStars("StarOb", tile).gameObject;
		}
		Draw_Weapon draw = Kit.Prefab<Draw_Weapon>("WEAPONDRAWOB");
		draw.inweaponscene = true;
		ws.WEAPONDRAWOB = draw.gameObject;

		Transform armour = ws.UI_EQUIPMENT.transform;
		ws.Sprite_AmmoSelect = Kit.Adds<UISprite>("Sprite_AmmoSelect", 8, armour);
		ws.Armor_Selected_Round = Kit.Obs("Armor_Selected_Round", 8, armour);
		ws.Label_Plus_ALL = Kit.Adds<UILabel>("Label_Plus_ALL", 8, armour);
		ws.Sprite_Armor_Array = Kit.Adds<UISprite>("Sprite_Armor_Array", 8, armour);
		ws.FX_UPGRADE_ARMOR = Kit.Adds<ParticleSystem>("FX_UPGRADE_ARMOR", 8, armour);
		// One entry of 10 for each of the eight armour slots.
		ws.Max_SpriteImg = new[] { 10, 10, 10, 10, 10, 10, 10, 10 };
		PlayerAbility_Set ability = Kit.Add<PlayerAbility_Set>("PlayerAbility_Set", armour);
		ability.Label_Abilty = Kit.Adds<UILabel>("Label_Abilty", 7, ability);
		ability.Bool_Lobby = false;
		ws.ALLABILITYOB = ability.gameObject;

		ws.UI_ALL_CHARM = Kit.Ob("UI_ALL_CHARM", ws.UI_POTION.transform);
		ws.Sprite_Tap_Orbs = Kit.Adds<UISprite>("Sprite_Tap_Orbs", 2, ws.UI_ALL_CHARM.transform);
		ws.Inven_Orbs = Kit.Obs("Inven_Orbs", 2, ws.UI_ALL_CHARM.transform);
		// Gem buttons take Numb 0 to 4 on Inven_Orbs[0]; purple buttons take Numb 20 to 22 on
		// Inven_Orbs[1].
		for (int i = 0; i <= 4; i++) Kit.Add<Btn_Upgrade_Gem>("Btn_Upgrade_Gem_" + i, ws.Inven_Orbs[0].transform).Numb = i;
		for (int i = 20; i <= 22; i++) Kit.Add<Btn_Upgrade_Pupple>("Btn_Upgrade_Pupple_" + i, ws.Inven_Orbs[1].transform).Numb = i;

		// Hiding comes after every child is built, leaving inventory page 0 of the weapon panel
		// shown.
		ws.UI_POPUP_SELL.SetActive(false);
		for (int i = 1; i < 5; i++) ws.UI_S_INVEN[i].SetActive(false);
		ws.UI_EQUIPMENT.SetActive(false);
		ws.UI_POTION.SetActive(false);
		TopForm(false);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}

	/// <summary>The five-star row that item tiles and detail panels send SetStar to.</summary>
	static SetGradeStar GradeStars(string name, Component parent)
	{
		SetGradeStar stars = Kit.Add<SetGradeStar>(name, parent);
		stars.Sprite_Star = Kit.Adds<UISprite>("Sprite_Star", 5, stars);
		return stars;
	}
}
