/*
 * Checks the lobby scene from the outside through the GameTest helpers. A test edits the save with
 * Save and presses buttons by sending messages to lobby objects with Send or Click. It moves time
 * on with Engine.Frame and Wait, then reads back Data, player prefs, the loaded scene, label texts
 * and the engine log. Load and Boot.Start return to the lobby or begin a new session on the same
 * save, so tests that pass through other scenes can check the lobby again.
 */
using System.Linq;
using IgaworksUnityAOS;
using Prime31;
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest
{
	[Fact]
	public void FirstStartMakesAUserASaveAndTheLobby()
	{
		// A fresh user id is one to six digits followed by "Player", and the plugin session is
		// started with that same id.
		Assert.Matches("^[0-9]{1,6}Player$", PlayerPrefs.GetString("USERID"));
		Assert.True(IgaworksUnityPluginAOS.Common.sessionStarted);
		Assert.Equal(PlayerPrefs.GetString("USERID"), IgaworksUnityPluginAOS.Common.userId);
		Assert.Equal("3_Lobby", Application.loadedLevelName);
		// A new save owns the first hero and the first pet, and only the first skill slot holds a
		// skill.
		Assert.True(Data.CharHave[0]);
		Assert.True(Data.Pet_Have[0]);
		Assert.Equal(new[] { 1, 0, 0 }, Data.Selected_Skill);
		Assert.Equal("VERSION : 1.0.0", Label("Label_This_Version"));
	}

	[Fact]
	public void TheSaveSurvivesARestartAndTheUserKeepsTheirId()
	{
		string user = PlayerPrefs.GetString("USERID");
		Save(d => d.gold = 1234);
		// Boot.Start runs the start-up again on the stored save; the gold comes back, and the
		// label formats 1234 with a thousands separator as "1,234".
		Boot.Start();
		Assert.Equal(1234, Data.gold);
		Assert.Equal(user, PlayerPrefs.GetString("USERID"));
		Assert.Equal("1,234", Label("LABEL_GOLD"));
	}

	[Fact]
	public void TheFirstSkillsFollowTheHeroChosenBeforeTheFirstLobby()
	{
		// The hero choice is stored in prefs and the owned flag of skill 0 is cleared. The lobby
		// load must then grant skill 0 again and equip the three skills that belong to hero 2.
		PlayerPrefs.SetInt("Character", 2);
		Save(d => d.Skill_Have[0] = false);
		Load("3_Lobby");
		Assert.Equal(new[] { 3, 11, 19 }, Data.Selected_Skill);
		Assert.True(Data.Skill_Have[0]);
	}

	[Fact]
	public void OptionsToggleAndAreKept()
	{
		// BTN_BGM flips a stored flag: the first press writes bgmoff 1, shows the off sprite and
		// stops the music, and the second press starts the music again.
		Send("Lobby_Script", "BTN_BGM");
		Assert.Equal(1, PlayerPrefs.GetInt("bgmoff"));
		Assert.Equal("BTN_OFF", Find<UISprite>("SPRITE_BGM").spriteName);
		Assert.False(Find<BGM_MANAGER>("BGM_MANAGER").Audio_Bgm.isPlaying);
		Send("Lobby_Script", "BTN_BGM");
		Assert.True(Find<BGM_MANAGER>("BGM_MANAGER").Audio_Bgm.isPlaying);

		// With effects switched off, pressing another option must add no one-shot sound, so the
		// count taken before the press is compared after it.
		Send("Lobby_Script", "BTN_EFFECT");
		AudioSource effects = Find<EffectManager>("EffectManager").Audio_Effect;
		int played = effects.oneShots.Count;
		Send("Lobby_Script", "BTN_ITEMFAST");
		Assert.Equal(played, effects.oneShots.Count);
		Assert.Equal("BTN_ON", Find<UISprite>("SPRITE_ITEMFAST").spriteName);

		// The frame-rate option takes an index; index 1 sets 30 frames per second and colours its
		// own sprite green while the other sprite turns gray.
		Send("Lobby_Script", "BTN_FPS", 1);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(Color.green, Find<UISprite>("SPRITE_FPS_1").color);
		Assert.Equal(Color.gray, Find<UISprite>("SPRITE_FPS_0").color);
	}

	[Fact]
	public void ALanguageChoiceReloadsTheLobbyInThatLanguage()
	{
		// The language button stores the choice and reloads the lobby. One frame is needed before
		// the labels show table texts 36, 39, 40, 41 and 42 in their layouts and use that
		// language's font.
		Send("Lobby_Script", "BTN_LANGUAGE", 1);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		Assert.Equal(Text(36), Label("Label_Weapon"));
		Assert.Equal("[ " + Text(39) + " ]", Label("Label_Shop"));
		Assert.Equal(Text(40) + " / " + Text(41), Label("Label_Mine"));
		Assert.Equal(Text(42) + " >", Label("Label_Book"));
		// Without this check the test would also pass if language 1 simply returned the English
		// text.
		Assert.NotEqual("Weapon", Text(36));
		Assert.Equal("Font_UI_1", Find<UILabel>("Label_Weapon").trueTypeFont.name);
		Assert.True(GameObject.Find("Glow_Language_1").activeSelf);
	}

	[Fact]
	public void TheBackKeyOpensTheExitPanelAndLinksOpenTheirPages()
	{
		// Escape opens the exit panel in place of the normal UI, and the "tox" message brings the
		// normal UI back.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.NotNull(GameObject.Find("UI_EXIT"));
		Assert.Null(GameObject.Find("UI_NORMAL"));
		Send("Lobby_Script", "tox");
		Assert.NotNull(GameObject.Find("UI_NORMAL"));

		// Opening the review page also writes REVIEW 1 to prefs.
		Send("Lobby_Script", "toreview");
		Assert.Contains("Open URL: market://details?id=game.review", Engine.Log);
		Assert.Equal(1, PlayerPrefs.GetInt("REVIEW"));
		Send("Lobby_Script", "tocommu");
		Assert.Contains("Open URL: https://example.com/community", Engine.Log);

		// Exiting asks the engine to quit and ends the plugin session that was started at boot.
		Send("Lobby_Script", "toexit");
		Assert.True(Engine.QuitRequested);
		Assert.False(IgaworksUnityPluginAOS.Common.sessionStarted);
	}

	[Fact]
	public void CloudSaveAndLoadReplaceTheSave()
	{
		// The values sent to the cloud are 77 gems and 3 tickets. The save is then changed to 5
		// gems and 1 ticket, so a later load visibly replaces it.
		Save(d => { d.gem = 77; d.Ticket_BossRaid = 3; });
		Send("Lobby_Script", "tosave_inven");
		Send("Lobby_Script", "tosave");
		Engine.Frame();
		Assert.Contains("Data Save(Complete)", Messages);
		Assert.NotNull(GameObject.Find("UI_NORMAL"));

		Save(d => { d.gem = 5; d.Ticket_BossRaid = 1; });
		// The ticket count held by the stream object is set to 1 as well as the one in the save.
		DataStream_DALTERIO.instance.Now_Ticket_BR = 1;
		Send("Lobby_Script", "toload");
		Assert.NotNull(GameObject.Find("UI_LOADING"));
		Engine.Frame();
		Assert.Contains("Data Load(Complete)", Messages);
		Assert.Equal(77, Data.gem);
		// Reading the local save again still gives 77 gems, so the loaded snapshot was written to
		// the local save too.
		DataManager.Instance.LoadData();
		Assert.Equal(77, Data.gem);
		// After 1.6 s the load restarts the lobby, which is the second lobby load in the log. The
		// snapshot's 3 tickets are only expected in Data after a further 25 s.
		Wait(1.6f);
		Assert.Equal(2, Engine.Log.Count(l => l == "Loaded level 3_Lobby"));
		Wait(25);
		Assert.Equal(3, Data.Ticket_BossRaid);
	}

	[Fact]
	public void LoadingWithNoSnapshotReportsTheError()
	{
		// With no cloud snapshot, the load shows the message containing hasDataAvailable and
		// leaves the normal UI up.
		Send("Lobby_Script", "toload");
		Engine.Frame();
		Assert.Contains("hasDataAvailable", Messages);
		Assert.NotNull(GameObject.Find("UI_NORMAL"));
	}

	[Fact]
	public void EveryScreenOpensFromTheLobbyAndTheBackKeyReturns()
	{
		// Each row pairs a lobby message with the scene it must open; after Escape the test runs
		// two frames before the lobby is expected back.
		string[,] routes = { { "toweapon", "5_Weapon" }, { "tochar", "6_Character" }, { "toitemshop", "11_ItemShop" }, { "tomine", "10_Mine" },
			{ "toplay", "7_Select" }, { "toarti", "12_Artifact" }, { "tobook", "13_Book" } };
		for (int i = 0; i < routes.GetLength(0); i++)
		{
			Send("Lobby_Script", routes[i, 0]);
			Engine.Frame();
			Assert.Equal(routes[i, 1], Application.loadedLevelName);
			Engine.PressKey(KeyCode.Escape);
			Engine.Frame();
			Engine.Frame();
			Assert.Equal("3_Lobby", Application.loadedLevelName);
		}
		// Walking the item-shop route leaves ITEMSHOP stored as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("ITEMSHOP"));

		// The gem button stores SHOP 1, so the shop opens on tab 1, as UI_SHOP_1 and its green
		// button show.
		Click("Button_ToShop_GEM");
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("SHOP"));
		Assert.Equal("4_Shop", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("UI_SHOP_1"));
		Assert.Null(GameObject.Find("UI_SHOP_0"));
		Assert.Equal(Color.green, Find<UISprite>("SPRITE_BTN_1").color);

		Load("3_Lobby");
		// The ticket button opens the item shop on its inventory panel, whose toinven message
		// leads on to the weapon scene.
		Click("Button_ToItemShop_TICKET");
		Engine.Frame();
		Assert.Equal("11_ItemShop", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("UI_INVEN_1"));
		Send("Weapon_Shop", "toinven");
		Engine.Frame();
		Assert.Equal("5_Weapon", Application.loadedLevelName);

		Load("3_Lobby");
		Click("Button_ToScene_Mine");
		Engine.Frame();
		Assert.Equal("10_Mine", Application.loadedLevelName);
	}

	[Fact]
	public void TheVipGiftSwapsTheVipButtonsForGood()
	{
		// The VIP gift adds 500 gems to the empty starting balance and sets GET_VIP_ITEM, which
		// keeps the claimed button in place after the lobby reloads.
		Send("Lobby_Script", "toget_vip");
		Assert.Equal(500, Data.gem);
		Assert.True(Data.GET_VIP_ITEM);
		Assert.Null(GameObject.Find("BTN_VIP_0"));
		Assert.NotNull(GameObject.Find("BTN_VIP_1"));
		Load("3_Lobby");
		Assert.Null(GameObject.Find("BTN_VIP_0"));
	}

	[Fact]
	public void AVideoInTheLobbyGivesGemsThenWaits500Seconds()
	{
		Send("Lobby_Script", "View_Ads_popup");
		Assert.NotNull(GameObject.Find("UI_VIEWADS"));
		Send("Lobby_Script", "toview_ads");
		// The lobby video adds 20 gems and switches stream 2 off.
		Assert.Equal(20, Data.gem);
		Assert.Contains("+20", Messages);
		Assert.False(DataStream_DALTERIO.instance.Stream_On[2]);
		// Stream_Time[2] holds the seconds left, just under 500 right after the video; adding 1
		// gives 500 = 8 × 60 + 20, shown as "08:20".
		Assert.Equal("08:20", DataBaseScript.instance.SecondToTime((int)DataStream_DALTERIO.instance.Stream_Time[2] + 1));
		Assert.Null(GameObject.Find("FREEGOLDOB"));
		// After 501 s the stream is on again, and the free-gold object returns on the next lobby
		// load.
		Wait(501);
		Assert.True(DataStream_DALTERIO.instance.Stream_On[2]);
		Load("3_Lobby");
		Assert.NotNull(GameObject.Find("FREEGOLDOB"));
	}

	[Fact]
	public void StageAchievementsUnlockOnEntryAndBoardsOpen()
	{
		// Clearing stage 25 passes the stage-20 achievement but not the stage-30 one, and the
		// unlock happens on lobby entry.
		Save(d => d.ClearStage = 25);
		Load("3_Lobby");
		Assert.Contains("ACHIEVEMENT_ID_STAGE_20", PlayGameServices.unlockedAchievements);
		Assert.DoesNotContain("ACHIEVEMENT_ID_STAGE_30", PlayGameServices.unlockedAchievements);
		Send("Lobby_Script", "toachieve");
		Send("Lobby_Script", "toleader");
		Assert.Contains(Engine.Log, l => l.StartsWith("Play Games: achievements shown: "));
		Assert.Contains(Engine.Log, l => l.StartsWith("Play Games: leaderboards shown: "));
	}

	[Fact]
	public void TheStatsPanelShowsDpsAndSendsItToTheBoard()
	{
		Save(d => { d.Sword_Index[0] = 7; d.Sword_Plus[0] = 3; });
		Send("Lobby_Script", "toinforactive");
		// Weapon 7 hits 65 every 1 s; +3 adds 10% three times: 65 + 19 = 84.
		Assert.Equal("84", Label("Label_Dps"));
		// The same DPS value is posted to the DPS leaderboard, and the panel state is stored as 1.
		Assert.Equal(84, PlayGameServices.scores["LEADERBOARD_DPS"]);
		Assert.Equal(1, PlayerPrefs.GetInt("INFOR_STATE"));
	}

	[Fact]
	public void TheBannerFollowsTheAdFreePurchase()
	{
		// Without the ad-free pack, the banner exists, is hidden on the loading-to-game scene,
		// shows again on the select scene, and the full-screen ad is shown.
		Assert.True(AdMobAndroid.bannerCreated);
		Send("Lobby_Script", "BTN_BANNER");
		Assert.Contains("AdMob: banner smartBanner", Engine.Log);
		Load("8_Loading_togame");
		Assert.True(AdMobAndroid.bannerHidden);
		Load("7_Select");
		Assert.False(AdMobAndroid.bannerHidden);
		Send("FullAD_InGame_DALTERIO", "View_Ads");
		Assert.Contains("AdMob: interstitial shown", Engine.Log);

		// After Engine.Reset, INAPP[4] = 1 marks the ad-free pack as bought; after a new boot no
		// banner is created, the banner stays hidden and no interstitial shows.
		Engine.Reset();
		Save(d => d.INAPP[4] = 1);
		Boot.Start();
		Assert.False(AdMobAndroid.bannerCreated);
		Load("8_Loading_togame");
		Load("7_Select");
		Assert.True(AdMobAndroid.bannerHidden);
		Send("FullAD_InGame_DALTERIO", "View_Ads");
		Assert.DoesNotContain("AdMob: interstitial shown", Engine.Log);
	}

	[Fact]
	public void OfferwallRewardsArriveAsGemsAndAreSpent()
	{
		// The first offerwall query finds nothing. After 30 credits the next query turns them into
		// gems once, and a third query adds none.
		Send("Tapjoy_Script", "GetAvailGem");
		Engine.Frame();
		Assert.Equal(0, Data.gem);
		Tapjoy.Credit(30);
		Send("Tapjoy_Script", "GetAvailGem");
		Engine.Frame();
		Assert.Equal(30, Data.gem);
		Send("Tapjoy_Script", "GetAvailGem");
		Engine.Frame();
		Assert.Equal(30, Data.gem);

		// The second offerwall adds its 12 credits to the 30 gems already held, 42 in all, and
		// reports the amount in the debug text and in a message.
		IgaworksUnityPluginAOS.Adpopcorn.Credit(12);
		Send("Adpopcon_Script", "ViewFreeShop");
		Engine.Frame();
		Assert.Equal(42, Data.gem);
		Assert.Equal("FREE GEM : +12", DebugManager.instance.Message);
		Assert.Contains("GET 12 GEM", Messages);
	}

	[Fact]
	public void TheStoreIsReportedAsFirstTimeExperience()
	{
		Assert.Equal("GOOGLE_APPSTORE", IgaworksUnityPluginAOS.Adbrix.experience);
	}

	[Fact]
	public void TextsFallBackToEnglishWhereALanguageHasNone()
	{
		// Language 5 has no text for entry 36, so the English text is returned; an id that is
		// missing from the table yields no text.
		PlayerPrefs.SetInt("Language", 5);
		Assert.Equal("Weapon", DataTableManager.Instance.GetLanguageData(36));
		Assert.Equal(string.Empty, DataTableManager.Instance.GetLanguageData(99999));
	}

	[Theory]
	[InlineData(7, 0, 65, 1f)]
	[InlineData(7, 3, 84, 1f)]
	[InlineData(3, 10, 24, 0.7f)]
	public void WeaponDamageGrowsTenPercentOfBasePerPlus(int id, int plus, float damage, float interval)
	{
		// GetWeaponData takes the plus level first and the weapon id second, and returns damage
		// then attack interval. For weapon 7 the +0 and +3 rows keep the same interval, so only
		// the damage grows.
		Assert.Equal(new[] { damage, interval }, DataTableManager.Instance.GetWeaponData(plus, id));
	}
}
