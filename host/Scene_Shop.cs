/*
 * Builds the shop scene: five tab sprites and panels on Shop_Script, four gold packs on panel 0,
 * one video button on panel 2, five in-app buttons on panel 4, and an InApp_Listener as
 * SEND_ANDROID_LISTENSER.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Shop()
	{
		Managers();
		Shop_Script shop = Kit.Add<Shop_Script>("Shop_Script");
		shop.SPRITE_BTN = Kit.Adds<UISprite>("SPRITE_BTN", 5, shop);
		shop.UI_SHOP = Kit.Obs("UI_SHOP", 5, shop);
		shop.BUYGOLD = new[] { 1000, 5500, 30000, 65000 };
		Transform gold = shop.UI_SHOP[0].transform;
		shop.Sprite_GoldBuy = Kit.Adds<UISprite>("Sprite_GoldBuy", 4, gold);
		shop.Label_GoldBuy = Kit.Adds<UILabel>("Label_GoldBuy", 4, gold);
		Transform free = shop.UI_SHOP[2].transform;
		shop.BTN_VIDEO = Kit.Obs("BTN_VIDEO", 1, free);
		shop.BTN_VIDEO_END = Kit.Obs("BTN_VIDEO_END", 1, free);
		// Label_Time is a one-element array whose label sits on BTN_VIDEO_END[0].
		shop.Label_Time = new[] { Kit.Add<UILabel>("Label_Time_0", shop.BTN_VIDEO_END[0].transform) };
		Transform special = shop.UI_SHOP[4].transform;
		shop.INAPP_BTN = Kit.Obs("INAPP_BTN", 5, special);
		shop.INAPP_BUYED = Kit.Obs("INAPP_BUYED", 5, special);
		shop.SEND_ANDROID_LISTENSER = Kit.Add<InApp_Listener>("InApp_Listener").gameObject;
		TopForm(false);
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}
}
