/*
 * Builds the item shop: two top tabs for items and chests, five item tabs, five chest tiers, the
 * weapon draw prefabs and the artifact key shop. Each buy button holds its price in NeedGem. Where
 * the shop script has its own price field, the button's value is copied from it, so the two stay
 * equal.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void ItemShop()
	{
		Managers();
		ItemShop_Script shop = Kit.Add<ItemShop_Script>("ItemShop_Script");
		shop.UI_ALL = Kit.Obs("UI_ALL", 2, shop);
		shop.Sprite_UI_All = Kit.Adds<UISprite>("Sprite_UI_All", 2, shop);
		Transform items = shop.UI_ALL[0].transform;
		Transform boxes = shop.UI_ALL[1].transform;
		shop.UI_INVEN = Kit.Obs("UI_INVEN", 5, items);
		shop.Sprite_UI_Inven = Kit.Adds<UISprite>("Sprite_UI_Inven", 5, items);
		shop.UI_INVEN_BOX = Kit.Obs("UI_INVEN_BOX", 5, boxes);
		shop.Sprite_UI_Inven_BOX = Kit.Adds<UISprite>("Sprite_UI_Inven_BOX", 5, boxes);
		shop.Label_Scroll = Kit.Adds<UILabel>("Label_Scroll", 5, boxes);
		// Tab indices: 1 holds tickets, 2 weapon draws and 4 artifacts; tabs 0 and 3 are filled
		// further down.
		Transform ticket = shop.UI_INVEN[1].transform, weapon = shop.UI_INVEN[2].transform, artifact = shop.UI_INVEN[4].transform;
		shop.BTN_VIDEO = new[] { Kit.Ob("BTN_VIDEO_0", weapon), Kit.Ob("BTN_VIDEO_1", artifact) };
		shop.BTN_VIDEO_END = new[] { Kit.Ob("BTN_VIDEO_END_0", weapon), Kit.Ob("BTN_VIDEO_END_1", artifact) };
		shop.Label_Time = new UILabel[2];
		// Each timer label sits under its tab's END object: index 0 for weapons, index 1 for
		// artifacts.
		for (int i = 0; i < 2; i++) shop.Label_Time[i] = Kit.Add<UILabel>("Label_Time_" + i, shop.BTN_VIDEO_END[i].transform);
		shop.Label_Ticket = Kit.Add<UILabel>("Label_Ticket", ticket);
		Kit.Add<Btn_Check_Gem>("BTN_BUY_TICKET", ticket).NeedGem = 50;

		Weapon_Shop draw = Kit.Add<Weapon_Shop>("Weapon_Shop");
		draw.Price_Gold = 100;
		draw.Price_Gem = 50;
		// Ten draws at once cost 450 gems, against 10 × 50 = 500 when bought one at a time.
		draw.Price_Gem_10X = 450;
		draw.MaxWeaponNum = 60;
		draw.Ob_GetWeapon = Kit.Prefab<Draw_Weapon>("Ob_GetWeapon").gameObject;
		Draw_Weapon_10X ten = Kit.Prefab<Draw_Weapon_10X>("Ob_GetWeapon_10x");
		ten.WEAPONOB = new GameObject[10];
		// The ten Draw_Weapon children are made with PrefabChild, so they stay inside the 10x
		// prefab, and each is marked as part of a ten-draw.
		for (int i = 0; i < 10; i++)
		{
			Draw_Weapon one = Kit.PrefabChild<Draw_Weapon>("WEAPONOB_" + i, ten);
			one.bool_10x = true;
			ten.WEAPONOB[i] = one.gameObject;
		}
		draw.Ob_GetWeapon_10x = ten.gameObject;
		// The gold button also stores its gold price in the field named NeedGem.
		Kit.Add<Btn_Check_Gold>("BTN_BUY_GOLD", weapon).NeedGem = draw.Price_Gold;
		Kit.Add<Btn_Check_Gem>("BTN_BUY_GEM", weapon).NeedGem = draw.Price_Gem;
		Kit.Add<Btn_Check_Gem>("BTN_BUY_GEM_10X", weapon).NeedGem = draw.Price_Gem_10X;
		BTN_Persent odds = Kit.Add<BTN_Persent>("BTN_Persent", weapon);
		odds.type_persent = 0;
		odds.Label_Persent = Kit.Adds<UILabel>("Label_Persent", 5, odds);
		for (int i = 0; i < 5; i++)
		{
			Btn_Check_Chest one = Kit.Add<Btn_Check_Chest>("BTN_SCROLL_" + i, shop.UI_INVEN_BOX[i].transform);
			// Star tiers run from 1 to 5 for box tabs 0 to 4. Each tier has a single button
			// costing 1 and a 10x button costing 10.
			one.star = i + 1;
			one.NeedGem = 1;
			Btn_Check_Chest tenx = Kit.Add<Btn_Check_Chest>("BTN_SCROLL_10X_" + i, shop.UI_INVEN_BOX[i].transform);
			tenx.star = i + 1;
			tenx.NeedGem = 10;
		}

		// Each under the tab that opens it (Button_ToItemShop: POTION 0, UPGRADE 3, ARTIPACT 4).
		Kit.Add<Potion_Shop>("Potion_Shop", shop.UI_INVEN[0].transform).MaxUpgradeLv_Potion = 10;
		Kit.Add<Shop_Scroll_Trans>("Shop_Scroll_Trans", shop.UI_INVEN[3].transform);
		Artipact_Shop arti = Kit.Add<Artipact_Shop>("Artipact_Shop", artifact);
		arti.Price_SliverKey = 10;
		arti.Price_GoldKey = 10;
		arti.Ob_GetArtipact = Kit.Prefab<Draw_Artipact>("Ob_GetArtipact").gameObject;
		Btn_Check_Artipact silver = Kit.Add<Btn_Check_Artipact>("BTN_BUY_SILVERKEY", artifact);
		silver.star = 0;
		silver.NeedGem = arti.Price_SliverKey;
		Btn_Check_Artipact goldKey = Kit.Add<Btn_Check_Artipact>("BTN_BUY_GOLDKEY", artifact);
		goldKey.star = 1;
		goldKey.NeedGem = arti.Price_GoldKey;

		// The potion counter is switched on here; the artifact, hero and lobby screens pass false.
		TopForm(true);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
