/*
 * Builds the lobby and holds three helpers the other screens share: TopForm for the currency bar,
 * Managers for the frame and social managers, and Translated for labels filled by a translation
 * script. The lobby itself is a normal panel holding the hero, the labels and buttons to other
 * screens. Beside it sits an info panel of stats that starts hidden.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Lobby()
	{
		Managers();
		Lobby_Script lobby = Kit.Add<Lobby_Script>("Lobby_Script");
		lobby.URL_MOREGAMES = "https://example.com/moregames";
		lobby.URL_FACEBOOK = "https://example.com/facebook";
		lobby.URL_COMMU = "https://example.com/community";
		lobby.URL_NAVER = "https://example.com/community-kr";
		// These arrays are sized here so FillAll gives every slot a blank: 3 FPS sprites, 2 side
		// panels, 8 language glows and 2 VIP buttons.
		lobby.SPRITE_FPS = Kit.Adds<UISprite>("SPRITE_FPS", 3, lobby);
		lobby.UI_INFOR_SIDE = Kit.Obs("UI_INFOR_SIDE", 2, lobby);
		lobby.Glow_Language = Kit.Obs("Glow_Language", 8, lobby);
		lobby.BTN_VIP = Kit.Obs("BTN_VIP", 2, lobby);
		lobby.UI_NORMAL = Kit.Ob("UI_NORMAL", lobby);
		Kit.Add<Lobby_Update>("Lobby_Update");

		Lobby_Cha player = Kit.Add<Lobby_Cha>("Lobby_Cha", lobby.UI_NORMAL.transform);
		player.AC = new RuntimeAnimatorController[9];
		UnityAds_InLobby freeGem = Kit.Add<UnityAds_InLobby>("UnityAds_InLobby", lobby.UI_NORMAL.transform);
		freeGem.Label_GemNum = Kit.Add<UILabel>("Label_GemNum", freeGem);
		TopForm(false);
		Kit.Add<BGM_SET>("BGM_SET").STATE_BGM_ = BGM_SET.State_BGM.TOLOBBY;

		// The info side panel holds the stats; it opens with toinforactive.
		Transform info = lobby.UI_INFOR_SIDE[1].transform;
		// The panel is switched off before its children exist. They are still built and filled,
		// but they stay inactive in the hierarchy, so their labels are left out of the printed
		// screen until the panel is shown.
		lobby.UI_INFOR_SIDE[1].SetActive(false);

		PlayerAbility_Set ability = Kit.Add<PlayerAbility_Set>("PlayerAbility_Set", info);
		ability.Label_Abilty = Kit.Adds<UILabel>("Label_Abilty", 7, ability);
		ability.Bool_Lobby = true;
		ability.Bool_Dps = true;
		ability.Label_Dps = Kit.Add<UILabel>("Label_Dps", ability);
		Kit.Add<PlayerAbil_Etc>("PlayerAbil_Etc", info).Label_PAE = Kit.Adds<UILabel>("Label_PAE", 3, info);
		Lobby_Ability stats = Kit.Add<Lobby_Ability>("Lobby_Ability", info);
		stats.Label_Ability = Kit.Adds<UILabel>("Label_Ability", 5, stats);
		PlayerArtifact artifacts = Kit.Add<PlayerArtifact>("PlayerArtifact", info);
		artifacts.Sprite_Artifact = Kit.Adds<UISprite>("Sprite_Artifact", 3, artifacts);
		artifacts.Label_Artifact_Lv = Kit.Adds<UILabel>("Label_Artifact_Lv", 3, artifacts);

		Kit.Add<Make_Banner>("Make_Banner");
		Kit.Add<WORLDSCORE>("WORLDSCORE");
		Kit.Add<Social_GameCenter>("Social_GameCenter");
		// Each VIP script gets a single object, VIP_ONLY or NOT_VIP_ONLY, under the normal panel.
		Kit.Add<Vip_Active>("Vip_Active").Deactive_Ob = Kit.Obs("VIP_ONLY", 1, lobby.UI_NORMAL.transform);
		Kit.Add<Vip_DeActive>("Vip_DeActive").Deactive_Ob = Kit.Obs("NOT_VIP_ONLY", 1, lobby.UI_NORMAL.transform);
		Kit.Add<Label_Version>("Label_Version", lobby.UI_NORMAL.transform);
		// Text ids run from 36 to 42 in label order: weapon, hero, play, shop, mine (which takes
		// both 40 and 41), and book.
		Translated<Language_Set_Csv>("Label_Weapon", lobby.UI_NORMAL).CSVNUM = 36;
		Translated<Language_Set_Csv>("Label_Hero", lobby.UI_NORMAL).CSVNUM = 37;
		Translated<Language_Set_Csv>("Label_Play", lobby.UI_NORMAL).CSVNUM = 38;
		// Besides its text id, the shop label carries the strings "[ " and " ]".
		Language_Set_Csv_Add shop = Translated<Language_Set_Csv_Add>("Label_Shop", lobby.UI_NORMAL);
		shop.CSVNUM = 39;
		shop.F_AddString = "[ ";
		shop.B_AddString = " ]";
		Language_Set_Csv_Mix mine = Translated<Language_Set_Csv_Mix>("Label_Mine", lobby.UI_NORMAL);
		mine.CSVNUM = 40;
		mine.M_AddString = " / ";
		mine.CSVNUM2 = 41;
		Language_Csv_plus book = Translated<Language_Csv_plus>("Label_Book", lobby.UI_NORMAL);
		book.CSVNUM = 42;
		book.BACK = " >";

		// Three entry points lead to the shop for gold, gem and free, two lead to the item shop
		// for potions and tickets, and one leads to the mine scene.
		Kit.Add<Button_ToShop>("Button_ToShop_GOLD", lobby.UI_NORMAL.transform).STATE_IGAWDA = Button_ToShop.State_Toshop.GOLD;
		Kit.Add<Button_ToShop>("Button_ToShop_GEM", lobby.UI_NORMAL.transform).STATE_IGAWDA = Button_ToShop.State_Toshop.GEM;
		Kit.Add<Button_ToShop>("Button_ToShop_FREE", lobby.UI_NORMAL.transform).STATE_IGAWDA = Button_ToShop.State_Toshop.FREE;
		Kit.Add<Button_ToItemShop>("Button_ToItemShop_POTION", lobby.UI_NORMAL.transform).STATE_IGAWDA = Button_ToItemShop.State_Toshop.POTION;
		Kit.Add<Button_ToItemShop>("Button_ToItemShop_TICKET", lobby.UI_NORMAL.transform).STATE_IGAWDA = Button_ToItemShop.State_Toshop.TICKET;
		Kit.Add<Button_ToScene>("Button_ToScene_Mine", lobby.UI_NORMAL.transform).NEXTSCENE = "10_Mine";
		Kit.FillAll();
	}

	/// <summary>The currency bar at the top of most screens.</summary>
	static UI_TOPFORM TopForm(bool potion)
	{
		UI_TOPFORM top = Kit.Add<UI_TOPFORM>("UI_TOPFORM");
		top.Active_Potion = potion;
		// Active_Pupple is always true; only the potion counter depends on the caller.
		top.Active_Pupple = true;
		return top;
	}

	/// <summary>The scene managers that the scripts reach through their instance.</summary>
	static void Managers()
	{
		Kit.Add<FrameManager>("FrameManager");
		SocialManager social = Kit.Add<SocialManager>("SocialManager");
		// Five leaderboard ids, starting with the stage one.
		social.A_Leaderboard = new[] { "LEADERBOARD_STAGE", "LEADERBOARD_BOSS", "LEADERBOARD_MINE", "LEADERBOARD_DPS", "LEADERBOARD_LEVEL" };
		social.A_Achieve = new string[14];
		// Achievement ids count from 100: i = 0 gives ACHIEVEMENT_100 and i = 13 gives
		// ACHIEVEMENT_113.
		for (int i = 0; i < 14; i++) social.A_Achieve[i] = "ACHIEVEMENT_" + (100 + i);
	}

	/// <summary>A label whose text a translation script fills.</summary>
	static T Translated<T>(string name, GameObject parent) where T : Component
	{
		// The label and the translation script share one object, so the caller sets CSVNUM and the
		// other fields on the script this returns.
		UILabel label = Kit.Add<UILabel>(name, parent.transform);
		return label.gameObject.AddComponent<T>();
	}
}
