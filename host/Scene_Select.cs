/*
 * Builds the map-selection scene with two stage pickers. SelectMap_New gets a world map of 20
 * stage buttons, difficulty buttons, a 20-entry stage popup and a boss popup. An older
 * Select_Script gets its own panels. A banner, a back button to 3_Lobby and Kit.FillAll come last.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Select()
	{
		Managers();
		SelectMap_New map = Kit.Add<SelectMap_New>("SelectMap_New");
		map.UI_WORLDMAP_ALL = Kit.Ob("UI_WORLDMAP_ALL", map);
		map.OB_worldmap_Pos = Kit.Ob("OB_worldmap_Pos", map.UI_WORLDMAP_ALL.transform);
		map.ColliderScroll_Par = map.OB_worldmap_Pos.AddComponent<BoxCollider>();
		// Scroll stops go 400 apart downward: entry 0 is at 0, entry 3 at -1200, and entry 19 at
		// -7600.
		map.POS_Y_SCROLL = new float[20];
		for (int i = 0; i < 20; i++) map.POS_Y_SCROLL[i] = -400f * i;
		map.UI_SelectMapBtn = new GameObject[20];
		map.ColliderScroll = new BoxCollider[20];
		// Each button keeps its index in num and calls tomap on the map object, with three star
		// sprites under its ThisOb. Its object and a BoxCollider fill the parallel arrays at the
		// same index i.
		for (int i = 0; i < 20; i++)
		{
			BTN_Select_Dun dun = Kit.Add<BTN_Select_Dun>("BTN_Select_Dun_" + i, map.OB_worldmap_Pos.transform);
			dun.num = i;
			dun.target = map.gameObject;
			dun.functionName = "tomap";
			dun.ThisOb = Kit.Ob("ThisOb", dun);
			Star_Set_In_Select stars = Kit.Add<Star_Set_In_Select>("StarOb", dun.ThisOb.transform);
			stars.Sprite_Star = Kit.Adds<UISprite>("Sprite_Star", 3, stars);
			dun.StarOb = stars.gameObject;
			map.UI_SelectMapBtn[i] = dun.gameObject;
			map.ColliderScroll[i] = dun.gameObject.AddComponent<BoxCollider>();
		}

		map.BTN_DIFFIBTN = Kit.Ob("BTN_DIFFIBTN", map);
		map.Sprite_DiffiBtn = Kit.Adds<UISprite>("Sprite_DiffiBtn", 3, map.BTN_DIFFIBTN.transform);
		// Only the second and third difficulty sprites get a lock object and collider; sprite 0
		// gets none.
		map.OB_LOCK_HARD = Kit.Ob("OB_LOCK_HARD", map.Sprite_DiffiBtn[1]);
		map.OB_LOCK_HELL = Kit.Ob("OB_LOCK_HELL", map.Sprite_DiffiBtn[2]);
		map.Collider_Lock_Hard = map.Sprite_DiffiBtn[1].gameObject.AddComponent<BoxCollider>();
		map.Collider_Lock_Hell = map.Sprite_DiffiBtn[2].gameObject.AddComponent<BoxCollider>();

		map.UI_POPUP = Kit.Ob("UI_POPUP", map);
		map.UI_STAGESELECT = Kit.Obs("UI_STAGESELECT", 20, map.UI_POPUP.transform);
		// DungeonCNum counts from 1: popup entry 0 gets 1, and entry 19 gets 20.
		for (int i = 0; i < 20; i++)
			map.UI_STAGESELECT[i].AddComponent<SelectMap_TopButton>().DungeonCNum = i + 1;
		map.UI_POPUP_BOSS = Kit.Ob("UI_POPUP_BOSS", map);
		map.UI_BOSS_INVEN = Kit.Obs("UI_BOSS_INVEN", 5, map.UI_POPUP_BOSS.transform);

		// The older stage list: its own panels, difficulty buttons and start buttons.
		Select_Script old = Kit.Add<Select_Script>("Select_Script");
		old.MAXSTAGE = 200;
		old.UI_NORMAL = Kit.Ob("UI_NORMAL", old);
		// This UI_POPUP is a separate object from map.UI_POPUP, though both share the name.
		old.UI_POPUP = Kit.Ob("UI_POPUP", old);
		old.UI_N = Kit.Obs("UI_N", 20, old.UI_NORMAL.transform);
		old.UI_P = Kit.Obs("UI_P", 20, old.UI_POPUP.transform);
		old.BTN_START = Kit.Obs("BTN_START", 10, old.UI_POPUP.transform);
		old.Sprite_DifficultBtn = Kit.Adds<UISprite>("Sprite_DifficultBtn", 3, old.UI_NORMAL.transform);

		Kit.Add<Out_Banner>("Out_Banner");
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
