/*
 * Builds the hero screen with three tabs, each with a right panel and a bottom panel: heroes, pets
 * with their souls, and skills. Hero, pet and skill tiles each send their index to a script. The
 * scene wires those receivers here because FillAll leaves every target field unset.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Character()
	{
		Managers();
		Character_Script chars = Kit.Add<Character_Script>("Character_Script");
		// Nine prices, one per hero in tab order; the first hero costs 0.
		chars.Char_Price = new[] { 0, 150, 300, 500, 700, 1000, 1200, 1500, 2000 };
		chars.UI_INVEN_RIGHT = Kit.Obs("UI_INVEN_RIGHT", 3, chars);
		chars.UI_INVEN_BOT = Kit.Obs("UI_INVEN_BOT", 3, chars);
		chars.Sprite_Inven_UI = Kit.Adds<UISprite>("Sprite_Inven_UI", 3, chars);

		Transform heroes = chars.UI_INVEN_RIGHT[0].transform;
		chars.SPRITE_CHARBTN = Kit.Adds<UISprite>("SPRITE_CHARBTN", 9, heroes);
		chars.Ob_Lockimg = new GameObject[9];
		chars.Ob_SelectLabel = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			// Each hero button gets its own lock image and selected label as children, and both
			// are reached by the same index.
			chars.Ob_Lockimg[i] = Kit.Ob("Ob_Lockimg", chars.SPRITE_CHARBTN[i]);
			chars.Ob_SelectLabel[i] = Kit.Ob("Ob_SelectLabel", chars.SPRITE_CHARBTN[i]);
		}
		Transform hero = chars.UI_INVEN_BOT[0].transform;
		chars.UI_SELECTED_PLAYER = Kit.Obs("UI_SELECTED_PLAYER", 9, hero);
		Lobby_Cha player = Kit.Add<Lobby_Cha>("Playerob", hero);
		player.AC = new RuntimeAnimatorController[9];
		chars.Playerob = player.gameObject;
		chars.BTN_BUY = Kit.Ob("BTN_BUY", hero);
		chars.Spriet_Btn_Buy = Kit.Add<UISprite>("Spriet_Btn_Buy", chars.BTN_BUY.transform);
		chars.Label_Price = Kit.Add<UILabel>("Label_Price", chars.BTN_BUY.transform);
		chars.BTN_SELECT = Kit.Ob("BTN_SELECT", hero);
		chars.BTN_SELECTED = Kit.Ob("BTN_SELECTED", hero);
		chars.Label_HeroName = Kit.Add<UILabel>("Label_HeroName", hero);
		chars.SPRTIE_SKILLIMG = Kit.Adds<UISprite>("SPRTIE_SKILLIMG", 3, hero);
		chars.Label_SkillName = Kit.Adds<UILabel>("Label_SkillName", 3, hero);
		chars.Label_SkillText = Kit.Adds<UILabel>("Label_SkillText", 3, hero);
		Character_Localize localize = Kit.Add<Character_Localize>("Character_Localize", hero);
		// The localizer shares the very arrays the character script uses, so both write to the
		// same three labels.
		localize.Label_SkillName = chars.Label_SkillName;
		localize.Label_SkillText = chars.Label_SkillText;

		Transform pets = chars.UI_INVEN_RIGHT[1].transform;
		chars.Ob_pet = Kit.Ob("Ob_pet", pets);
		chars.UI_PET_ALL = Kit.Ob("UI_PET_ALL", pets);
		// Five pet tiles, numbered 0 to 4, each send SetSoul to the character script.
		for (int i = 0; i < 5; i++)
		{
			BTN_Pet pet = Kit.Add<BTN_Pet>("BTN_Pet_" + i, chars.UI_PET_ALL.transform);
			pet.Pet_num = i;
			pet.target = chars.gameObject;
			pet.functionName = "SetSoul";
		}
		Transform soul = chars.UI_INVEN_BOT[1].transform;
		chars.BTN_BUY_SOUL = Kit.Ob("BTN_BUY_SOUL", soul);
		chars.Spriet_Btn_Buy_SOUL = Kit.Add<UISprite>("Spriet_Btn_Buy_SOUL", chars.BTN_BUY_SOUL.transform);
		chars.Label_Price_Soul = Kit.Add<UILabel>("Label_Price_Soul", chars.BTN_BUY_SOUL.transform);
		chars.BTN_SELECT_SOUL = Kit.Ob("BTN_SELECT_SOUL", soul);
		chars.BTN_SELECTED_SOUL = Kit.Ob("BTN_SELECTED_SOUL", soul);
		chars.Label_Soul_Name = Kit.Add<UILabel>("Label_Soul_Name", soul);
		chars.Label_Soul_Infor = Kit.Add<UILabel>("Label_Soul_Infor", soul);

		// Character_Script.tobuy reaches the skill screen through its instance, so it stays awake
		// while its panels sit in the hidden skill tab.
		Skill_Script_hero skills = Kit.Add<Skill_Script_hero>("Skill_Script_hero");
		Transform inven = chars.UI_INVEN_RIGHT[2].transform;
		Transform detail = chars.UI_INVEN_BOT[2].transform;
		// There are two panels: the tile list under the third right tab and the slot picker under
		// the third bottom tab.
		skills.UI_ONOFF = new[] { Kit.Ob("UI_ONOFF_0", inven), Kit.Ob("UI_ONOFF_1", detail) };
		// The 24 skill ids leave out 0, 9, 17, 18 and 25. Those are exactly the ids whose damage
		// entry in the battle table is 0 and that neither heal nor make the hero invincible.
		int[] ids = { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13, 14, 15, 16, 19, 20, 21, 22, 23, 24, 26, 27, 28 };
		skills.UI_INVEN_SKILLS = Kit.Obs("UI_INVEN_SKILLS", 3, skills.UI_ONOFF[0].transform);
		for (int i = 0; i < ids.Length; i++)
		{
			// Each page holds eight tiles, so i / 8 puts the ninth tile, id 10, on page 1 and the
			// last, id 28, on page 2.
			BTN_Skill tile = Kit.Add<BTN_Skill>("BTN_Skill_" + ids[i], skills.UI_INVEN_SKILLS[i / 8].transform);
			tile.Skill_Index = ids[i];
			tile.target = skills.gameObject;
			tile.functionName = "SetSkin";
		}
		Transform slots = skills.UI_ONOFF[1].transform;
		skills.UI_OB_Tap_Select = Kit.Obs("UI_OB_Tap_Select", 3, slots);
		skills.Sprite_Skill_Tap = Kit.Adds<UISprite>("Sprite_Skill_Tap", 3, slots);
		skills.Select_Skill_Inven = 1;

		TopForm(false);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
