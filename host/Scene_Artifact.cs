/*
 * Builds the artifact screen: an equip panel holding 60 inventory tiles, the equipped tile and the
 * top slots, and a sell panel that starts hidden. FillAll then gives blanks to whatever is left.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Artifact()
	{
		Managers();
		Artifact_Script arti = Kit.Add<Artifact_Script>("Artifact_Script");
		arti.UI_ALL = Kit.Obs("UI_ALL", 2, arti);
		Transform equip = arti.UI_ALL[0].transform, sell = arti.UI_ALL[1].transform;
		arti.Sprite_TopInven = Kit.Adds<UISprite>("Sprite_TopInven", 3, equip);
		PlayerArtifact top = Kit.Add<PlayerArtifact>("ArtifactTopObejct", equip);
		top.Sprite_Artifact = Kit.Adds<UISprite>("Sprite_Artifact", 3, top);
		top.Label_Artifact_Lv = Kit.Adds<UILabel>("Label_Artifact_Lv", 3, top);
		arti.ArtifactTopObejct = top.gameObject;
		arti.StarObject = GradeStars("StarObject", arti).gameObject;
		arti.Sprite_Flame_Selected = Kit.Adds<UISprite>("Sprite_Flame_Selected", 2, equip);

		arti.Ob_UI_Inventory = Kit.Obs("Ob_UI_Inventory", 5, equip);
		// Sixty tiles fill five pages of 12, and i / 12 picks the page, so tile 25 lands on page
		// 2. Each tile sends SelectArti to the script with its num.
		for (int i = 0; i < 60; i++)
		{
			BTN_Artifact tile = Kit.Add<BTN_Artifact>("BTN_Artifact_" + i, arti.Ob_UI_Inventory[i / 12].transform);
			tile.num = i;
			// FillAll skips fields named target, so each tile's receiver must be wired here.
			tile.target = arti.gameObject;
			tile.functionName = "SelectArti";
			tile.StarOb = GradeStars("StarOb", tile).gameObject;
		}
		// The equipped tile shows the slot picked on top; 999 is the script's "equipped item" selection.
		BTN_Artifact_Selected equipped = Kit.Add<BTN_Artifact_Selected>("BTN_Artifact_Selected", equip);
		equipped.num = 999;
		equipped.target = arti.gameObject;
		equipped.functionName = "SelectArti";
		equipped.StarOb = GradeStars("StarOb", equipped).gameObject;

		arti.Sprite_Flame_SelectWeapon = Kit.Adds<UISprite>("Sprite_Flame_SelectWeapon", 2, sell);
		arti.Sprite_Sell_Star = Kit.Adds<UISprite>("Sprite_Sell_Star", 5, sell);
		arti.Sprite_Sell_Star_All = Kit.Adds<UISprite>("Sprite_Sell_Star_All", 5, sell);
		// Only the equip panel shows at first; the sell panel is switched off before FillAll.
		arti.UI_ALL[1].SetActive(false);
		TopForm(false);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
