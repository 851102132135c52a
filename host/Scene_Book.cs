/*
 * Builds the collection book: pages of weapon and artifact tiles under two tabs. The page counts
 * come from the weapon and artifact counts that Boot stores in DataBaseScript.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Book()
	{
		Kit.Add<FrameManager>("FrameManager");
		Book_Script book = Kit.Add<Book_Script>("Book_Script");
		book.Sprite_T_Btn = Kit.Adds<UISprite>("Sprite_T_Btn", 2, book);
		book.UI_INVEN_ARTI_WEAPON = Kit.Obs("UI_INVEN_ARTI_WEAPON", 2, book);
		book.WeaponStarob = GradeStars("WeaponStarob", book).gameObject;
		book.ArtifactStarob = GradeStars("ArtifactStarob", book).gameObject;

		const int perPage = 12;
		int weapons = DataBaseScript.instance.MaxWeaponNumber, artifacts = DataBaseScript.instance.MaxArtifactNumber;
		// This is ceiling division: 60 weapons give (60 + 11) / 12 = 5 pages and 61 give 6. With 0
		// there are no pages and no tiles.
		book.UI_INVEN_WEAPON = Kit.Obs("UI_INVEN_WEAPON", (weapons + perPage - 1) / perPage, book.UI_INVEN_ARTI_WEAPON[0].transform);
		// Every page is filled, so the last page can hold tiles past the count; tile numbers start
		// at 1.
		for (int i = 0; i < book.UI_INVEN_WEAPON.Length * perPage; i++)
		{
			BTN_WeaponInBook tile = Kit.Add<BTN_WeaponInBook>("BTN_WeaponInBook_" + (i + 1), book.UI_INVEN_WEAPON[i / perPage].transform);
			tile.Weapon_num = i + 1;
			tile.target = book.gameObject;
			tile.functionName = "SelectSword_Btn";
			tile.StarOb = GradeStars("StarOb", tile).gameObject;
		}
		book.UI_INVEN_ARTIFACT = Kit.Obs("UI_INVEN_ARTIFACT", (artifacts + perPage - 1) / perPage, book.UI_INVEN_ARTI_WEAPON[1].transform);
		for (int i = 0; i < book.UI_INVEN_ARTIFACT.Length * perPage; i++)
		{
			BTN_ArtifactInBook tile = Kit.Add<BTN_ArtifactInBook>("BTN_ArtifactInBook_" + (i + 1), book.UI_INVEN_ARTIFACT[i / perPage].transform);
			// Artifact tiles use the same number field and send the same message as weapon tiles.
			tile.Weapon_num = i + 1;
			tile.target = book.gameObject;
			tile.functionName = "SelectSword_Btn";
			tile.StarOb = GradeStars("StarOb", tile).gameObject;
		}
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
