/*
 * Checks the gem shop and the item shop. Helpers write the tab number to prefs before loading the
 * scene, and tests seed the save and send purchase and draw messages to the shop scripts. Time is
 * advanced for cooldowns and result pop-ups, then currencies, inventory slots, cooldown prefs and
 * button states are read back. The odds tests call the drawing methods thousands of times and
 * compare the share of each table grade against tolerance bands. Reflection reads save fields by
 * name and a private field of the weapon shop.
 */
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	static void OpenShop(int tab)
	{
		// The tab is stored before Load so the scene opens on that tab.
		PlayerPrefs.SetInt("SHOP", tab);
		Load("4_Shop");
	}

	static void OpenItemShop(int tab)
	{
		PlayerPrefs.SetInt("ITEMSHOP", tab);
		Load("11_ItemShop");
	}

	/// <summary>A new session on the same save, as the game starts after being closed.</summary>
	static void Restart()
	{
		// Fails on any engine error logged so far before booting a new session on the current
		// save.
		Assert.Empty(Engine.Errors);
		Boot.Start();
	}

	static int WeaponRarity(int id)
	{
		// A draw is judged by the rarity its id has in the weapon table.
		return DataTableManager.Instance.refWeapon[id].ITEM_RARITY;
	}

	static int ArtifactRarity(int id)
	{
		return DataTableManager.Instance.refArtifact[id].ITEM_RARITY;
	}

	static double Share(int[] grades, int grade)
	{
		// The cast to double keeps integer division from cutting the share to 0; for example 600
		// of 1000 gives 0.6.
		return grades.Count(g => g == grade) / (double)grades.Length;
	}

	static int Field(string name)
	{
		// Reads an int save field by name, so the trade theory can name its currencies as strings.
		return (int)typeof(GameData).GetField(name).GetValue(Data);
	}

	[Fact]
	public void BuyWithRealMoneyPaidGivesGemsAndCountsThePurchase()
	{
		Save(d => d.gem = 100);
		OpenShop(1);
		// Without this call the purchase stays unpaid, as the next test shows. Tab 1 item 1 adds
		// 550 gems, 100 → 650, and counts INAPP[1] once.
		GoogleIAB.PayNextPurchase();
		Send("Shop_Script", "purchase_inapp", 1);
		Assert.Equal(650, Data.gem);
		Assert.Equal(1, Data.INAPP[1]);
		Assert.Contains("+550", Messages);
	}

	[Fact]
	public void BuyWithRealMoneyUnpaidChangesNothing()
	{
		Save(d => d.gem = 100);
		OpenShop(1);
		Send("Shop_Script", "purchase_inapp", 1);
		Wait(1);
		// Sending BuySuccess straight through the command entry gives a result other than null and
		// grants nothing.
		Assert.NotNull(Program.Run(new[] { "send", "Shop_Script", "BuySuccess", "1" }));
		Assert.Equal(100, Data.gem);
		Assert.All(Data.INAPP, n => Assert.Equal(0, n));
		Assert.Contains("Billing: purchase of inapp_item_1 not paid", Engine.Log);
	}

	/// <summary>
	/// Item 4 gives no currency but pet 3, the bought marker in place of its button, and a hidden
	/// banner. Item 7 gives 500 gems and 100 silver keys, and item 8 gives 3000 gems and 50 gold
	/// keys.
	/// </summary>
	[Theory]
	[InlineData(4, 0, 0, 0)]
	[InlineData(7, 500, 100, 0)]
	[InlineData(8, 3000, 0, 50)]
	public void PaidPacksGiveTheirContents(int item, int gem, int sKey, int gKey)
	{
		OpenShop(4);
		GoogleIAB.PayNextPurchase();
		Send("Shop_Script", "purchase_inapp", item);
		Assert.Equal(new[] { gem, sKey, gKey }, new[] { Data.gem, Data.s_key, Data.g_key });
		Assert.Equal(1, Data.INAPP[item]);
		Assert.Contains(Text(291), Messages);
		Shop_Script shop = Find<Shop_Script>("Shop_Script");
		Assert.Equal(item != 4, shop.INAPP_BTN[0].activeSelf);
		Assert.Equal(item == 4, shop.INAPP_BUYED[0].activeSelf);
		Assert.Equal(item == 4, Data.Pet_Have[3]);
		Assert.Equal(item == 4, AdMobAndroid.bannerHidden);
	}

	[Fact]
	public void GemsBuyGold()
	{
		Save(d => { d.gem = 25; d.gold = 300; });
		OpenShop(0);
		// Offer 0 costs 20 gems for 1,000 gold: gems go 25 → 5 and gold 300 → 1300. The 5 gems
		// left cannot cover another, so the sprite dims to 0.35.
		Assert.Equal("+1,000G", Label("Label_GoldBuy_0"));
		Send("Shop_Script", "GetGold", 0);
		Assert.Equal(5, Data.gem);
		Assert.Equal(1300, Data.gold);
		Assert.Equal(0.35f, Find<UISprite>("Sprite_GoldBuy_0").alpha);
	}

	[Fact]
	public void GemsBuyNoGoldWhenShort()
	{
		Save(d => { d.gem = 10; d.gold = 300; });
		OpenShop(0);
		// 10 gems are short of the 20 needed, so neither balance moves.
		Send("Shop_Script", "GetGold", 0);
		Assert.Equal(10, Data.gem);
		Assert.Equal(300, Data.gold);
	}

	/// <summary>
	/// Tier 1 costs 100 gems for 5,500 gold, tier 2 costs 500 for 30,000, and tier 3 costs 1,000.
	/// 999 gems are refused, and with gold already at 500,000,000, tier 3 takes no gems and adds no
	/// gold.
	/// </summary>
	[Theory]
	[InlineData(1, 100, 0, 0, 5500)]
	[InlineData(2, 600, 0, 100, 30000)]
	[InlineData(3, 999, 0, 999, 0)]
	[InlineData(3, 1000, 500000000, 1000, 500000000)]
	public void GoldTiersCostTheirGems(int tier, int gem, int gold, int gemAfter, int goldAfter)
	{
		Save(d => { d.gem = gem; d.gold = gold; });
		OpenShop(0);
		Send("Shop_Script", "GetGold", tier);
		Assert.Equal(gemAfter, Data.gem);
		Assert.Equal(goldAfter, Data.gold);
	}

	[Fact]
	public void ShopVideoGivesGemsAndStartsTheCooldown()
	{
		Save(d => d.gem = 5);
		OpenShop(2);
		// The shop video adds 20 gems and stores a 600 s cooldown in TIME_1. The label shows 09:59
		// right after and 08:59 after 60 s.
		Send("Shop_Script", "ViewViedeo_gem");
		Assert.Equal(25, Data.gem);
		Assert.Equal(600f, PlayerPrefs.GetFloat("TIME_1"));
		Shop_Script shop = Find<Shop_Script>("Shop_Script");
		Assert.False(shop.BTN_VIDEO[0].activeSelf);
		Assert.True(shop.BTN_VIDEO_END[0].activeSelf);
		Assert.Equal("09:59", Label("Label_Time_0"));
		Wait(60);
		Assert.Equal("08:59", Label("Label_Time_0"));
	}

	[Fact]
	public void VideoCooldownRunningOutShowsTheVideoButtonAgain()
	{
		OpenShop(2);
		Send("Shop_Script", "ViewViedeo_gem");
		// After 601 s TIME_1 is back to 0 and the video button returns. A second video adds
		// another 20 gems, 40 in all from an empty balance.
		Wait(601);
		Shop_Script shop = Find<Shop_Script>("Shop_Script");
		Assert.True(shop.BTN_VIDEO[0].activeSelf);
		Assert.False(shop.BTN_VIDEO_END[0].activeSelf);
		Assert.Equal(0f, PlayerPrefs.GetFloat("TIME_1"));
		Send("Shop_Script", "ViewViedeo_gem");
		Assert.Equal(40, Data.gem);
	}

	[Fact]
	public void KeysHandedToTheShop()
	{
		OpenShop(2);
		// Each key grant posts table text 291 once.
		Send("Shop_Script", "Get_GoldKey", 5);
		Send("Shop_Script", "Get_SilverKey", 30);
		Assert.Equal(5, Data.g_key);
		Assert.Equal(30, Data.s_key);
		Assert.Equal(new[] { Text(291), Text(291) }, Messages);
	}

	[Fact]
	public void CurrencyBarAndBuyButtonsShowWhatIsAffordable()
	{
		// 9 silver keys fall short of the 10 a silver artifact draw costs, so that button dims to
		// 0.4, while 10 gold keys cover one gold draw.
		Save(d => { d.gold = 1234567; d.gem = 60; d.player_potion = 7; d.s_key = 9; d.g_key = 10; d.Scroll_Normal = 5; });
		OpenItemShop(4);
		Assert.Equal("1,234,567", Label("LABEL_GOLD"));
		Assert.Equal("7", Label("LABEL_POTION"));
		Assert.Equal(0.4f, Find<Btn_Check_Artipact>("BTN_BUY_SILVERKEY").Sprite_Btn_Buy.alpha);
		Assert.Equal(1f, Find<Btn_Check_Artipact>("BTN_BUY_GOLDKEY").Sprite_Btn_Buy.alpha);
		// On the weapon tab, 60 gems cover the 50-gem single draw but not the 450-gem ten draw.
		// After gems are raised to 450, the test waits 1.1 s before the button shows the new
		// balance.
		Send("ItemShop_Script", "SelectBtn", 2);
		Engine.Frame();
		Assert.Equal(1f, Find<Btn_Check_Gold>("BTN_BUY_GOLD").Sprite_Btn_Buy.alpha);
		Assert.Equal(1f, Find<Btn_Check_Gem>("BTN_BUY_GEM").Sprite_Btn_Buy.alpha);
		Assert.Equal(0.4f, Find<Btn_Check_Gem>("BTN_BUY_GEM_10X").Sprite_Btn_Buy.alpha);
		Save(d => d.gem = 450);
		Wait(1.1f);
		Assert.Equal(1f, Find<Btn_Check_Gem>("BTN_BUY_GEM_10X").Sprite_Btn_Buy.alpha);
		// 5 normal scrolls cover a single scroll draw but not ten.
		Send("ItemShop_Script", "SelectTopBtn", 1);
		Engine.Frame();
		Assert.Equal(1f, Find<Btn_Check_Chest>("BTN_SCROLL_0").Sprite_Btn_Buy.alpha);
		Assert.Equal(0.4f, Find<Btn_Check_Chest>("BTN_SCROLL_10X_0").Sprite_Btn_Buy.alpha);
	}

	[Fact]
	public void WeaponDrawWithGold()
	{
		// Slot 0 is taken, so the drawn weapon lands in slot 1, the first empty one, and is marked
		// in the book; the draw costs 100 gold.
		Save(d => { d.gold = 500; d.Sword_Index[0] = 1; });
		OpenItemShop(2);
		Send("Weapon_Shop", "BUY_WEAPON_GOLD");
		int got = Data.Sword_Index[1];
		Assert.Equal(400, Data.gold);
		Assert.InRange(WeaponRarity(got), 1, 3);
		Assert.True(Data.Weapon_Book[got]);
		Assert.Equal(0, Data.Sword_Index[2]);
		Assert.Equal(DataTableManager.Instance.refWeapon[got].ITEM_NAME, Find<Draw_Weapon>("Ob_GetWeapon(Clone)").Label_ItemName.text);
		// While the result pop-up is up, a second draw is ignored. Once it closes after 4 s, the
		// next draw takes another 100 gold and fills slot 2.
		Send("Weapon_Shop", "BUY_WEAPON_GOLD");
		Assert.Equal(400, Data.gold);
		Wait(4);
		Assert.Null(GameObject.Find("Ob_GetWeapon(Clone)"));
		Send("Weapon_Shop", "BUY_WEAPON_GOLD");
		Assert.Equal(300, Data.gold);
		Assert.NotEqual(0, Data.Sword_Index[2]);
	}

	[Fact]
	public void WeaponDrawWithGemsOnceAndTenTimes()
	{
		Save(d => d.gem = 500);
		OpenItemShop(2);
		Send("Weapon_Shop", "BUY_WEAPON_GEM");
		// A single gem draw costs 50 and a ten draw 450, so 500 → 450 → 0. The ten weapons fill
		// slots 1 to 10 in pop-up order, and slot 11 stays empty.
		Assert.Equal(450, Data.gem);
		Assert.InRange(WeaponRarity(Data.Sword_Index[0]), 2, 5);
		Wait(4);
		Send("Weapon_Shop", "BUY_WEAPON_GEM_10X");
		Assert.Equal(0, Data.gem);
		Draw_Weapon_10X shown = Find<Draw_Weapon_10X>("Ob_GetWeapon_10x(Clone)");
		for (int i = 1; i <= 10; i++)
		{
			int got = Data.Sword_Index[i];
			Assert.InRange(WeaponRarity(got), 2, 5);
			Assert.True(Data.Weapon_Book[got]);
			Assert.Equal(DataTableManager.Instance.refWeapon[got].ITEM_NAME, shown.WEAPONOB[i - 1].GetComponent<Draw_Weapon>().Label_ItemName.text);
		}
		Assert.Equal(0, Data.Sword_Index[11]);
		Wait(30);
		Assert.Null(GameObject.Find("Ob_GetWeapon_10x(Clone)"));
		Assert.Equal(0, Find<Weapon_Shop>("Weapon_Shop").WS_State);
	}

	[Fact]
	public void WeaponDrawWithScrollsGivesTheScrollGrade()
	{
		Save(d => { d.Scroll_Rare = 1; d.Scroll_Unique = 10; });
		OpenItemShop(2);
		// The scroll argument picks the grade: 2 spends one rare scroll for a grade 3 weapon, and
		// 3 spends unique scrolls for grade 4, all 10 of them in the ten draw.
		Send("Weapon_Shop", "BUY_WEAPON_SCROLL", 2);
		Assert.Equal(0, Data.Scroll_Rare);
		Assert.Equal(3, WeaponRarity(Data.Sword_Index[0]));
		Wait(4);
		Send("Weapon_Shop", "BUY_WEAPON_SCROLL_10X", 3);
		Assert.Equal(0, Data.Scroll_Unique);
		for (int i = 1; i <= 10; i++) Assert.Equal(4, WeaponRarity(Data.Sword_Index[i]));
	}

	[Fact]
	public void WeaponDrawByVideoIsFreeAndStartsTheCooldown()
	{
		Save(d => d.gold = 50);
		OpenItemShop(2);
		// The video draw costs no gold, gives the gold draw's grades 1 to 3, and sets a 300 s
		// cooldown in TIME_2, shown as 04:59.
		Send("ItemShop_Script", "ViewViedeo_wp");
		Assert.Equal(50, Data.gold);
		Assert.InRange(WeaponRarity(Data.Sword_Index[0]), 1, 3);
		Assert.Equal(300f, PlayerPrefs.GetFloat("TIME_2"));
		// GameObject.Find results convert to bool through UnityEngine.Object, so Assert.False
		// checks that the button is gone.
		Assert.False(GameObject.Find("BTN_VIDEO_0"));
		Assert.Equal("04:59", Label("Label_Time_0"));
	}

	[Fact]
	public void WeaponDrawWithFullInventoryIsRefused()
	{
		// All 60 slots are filled, so the draw is refused with text 294 and no gold is taken.
		Save(d => { d.gold = 500; for (int i = 0; i < 60; i++) d.Sword_Index[i] = 1; });
		OpenItemShop(2);
		Send("Weapon_Shop", "BUY_WEAPON_GOLD");
		Assert.Equal(500, Data.gold);
		Assert.Equal(new[] { Text(294) }, Messages);
	}

	[Fact]
	public void WeaponDrawWithTooLittleGoldIsRefused()
	{
		// 99 gold is one short of the 100 a draw costs, so the draw is refused with text 288.
		Save(d => d.gold = 99);
		OpenItemShop(2);
		Send("Weapon_Shop", "BUY_WEAPON_GOLD");
		Assert.Equal(99, Data.gold);
		Assert.Equal(0, Data.Sword_Index[0]);
		Assert.Equal(new[] { Text(288) }, Messages);
	}

	[Theory]
	[InlineData(50, true)]
	[InlineData(51, false)]
	public void TenDrawNeedsSlot50Empty(int filled, bool allowed)
	{
		// A ten draw needs slots 50 to 59 free. With 50 slots filled it fills all 60 and spends
		// 450 gems; with 51 filled it is refused with text 294.
		Save(d => { d.gem = 450; for (int i = 0; i < filled; i++) d.Sword_Index[i] = 1; });
		OpenItemShop(2);
		Send("Weapon_Shop", "BUY_WEAPON_GEM_10X");
		Assert.Equal(allowed ? 0 : 450, Data.gem);
		Assert.Equal(allowed, Data.Sword_Index.All(n => n != 0));
		Assert.Equal(allowed ? new string[0] : new[] { Text(294) }, Messages);
	}

	[Fact]
	public void BossRaidTicketForGems()
	{
		// Upgrade_Ability_Lv[3] = 2 gives the 3-ticket cap shown as "1 / 3". The timer pref is
		// written before the restart so the new session starts from it. One ticket costs 50 gems,
		// 120 → 70.
		Save(d => { d.gem = 120; d.Ticket_BossRaid = 1; d.Upgrade_Ability_Lv[3] = 2; });
		PlayerPrefs.SetFloat("TIME_BR", 420f);
		Restart();
		OpenItemShop(1);
		Assert.Equal("1 / 3", Label("Label_Ticket"));
		Send("ItemShop_Script", "BUY_TICKET_GEM");
		Assert.Equal(70, Data.gem);
		Assert.Equal(2, Data.Ticket_BossRaid);
		Assert.Equal("2 / 3", Label("Label_Ticket"));
	}

	[Fact]
	public void TicketsRefillOnePerRefillTimeUpToTheMaximum()
	{
		// With Upgrade_Ability_Lv[4] at 10 the refill time is 210 s, and TIME_BR 2 leaves 2 s to
		// the next ticket. The following refill needs a full 210 s, so 205 s later there are still
		// 2 tickets and 10 s more gives 3, the cap. The further 420 s add nothing, and the save
		// holds 3.
		Save(d => { d.Ticket_BossRaid = 1; d.Upgrade_Ability_Lv[3] = 2; d.Upgrade_Ability_Lv[4] = 10; });
		PlayerPrefs.SetFloat("TIME_BR", 2f);
		Restart();
		DataStream_DALTERIO stream = DataStream_DALTERIO.instance;
		Assert.Equal(210f, stream.Max_Time_BR);
		Assert.Equal(1, stream.Now_Ticket_BR);
		Wait(2);
		Assert.Equal(2, stream.Now_Ticket_BR);
		Wait(205);
		Assert.Equal(2, stream.Now_Ticket_BR);
		Wait(10);
		Assert.Equal(3, stream.Now_Ticket_BR);
		Wait(420);
		Assert.Equal(3, stream.Now_Ticket_BR);
		Assert.Equal(3, Data.Ticket_BossRaid);
	}

	[Fact]
	public void PotionBuyFillsTheCarryLimit()
	{
		// The buy costs 40 gold and stops at the level-0 carry limit of 20, then the buy button is
		// swapped for the full marker.
		Save(d => { d.player_potion = 19; d.gold = 100; });
		OpenItemShop(0);
		Send("Potion_Shop", "Potion_Buy");
		Assert.Equal(20, Data.player_potion);
		Assert.Equal(60, Data.gold);
		Assert.Equal("20", Label("LABEL_POTION"));
		Potion_Shop shop = Find<Potion_Shop>("Potion_Shop");
		Assert.True(shop.BTN_POTIONFULL.activeSelf);
		Assert.False(shop.BTN_POTIONBUY.activeSelf);
	}

	[Fact]
	public void PotionBuyWhenFullDoesNothing()
	{
		// At the carry limit the buy neither adds a potion nor takes gold.
		Save(d => { d.player_potion = 20; d.gold = 100; });
		OpenItemShop(0);
		Send("Potion_Shop", "Potion_Buy");
		Assert.Equal(20, Data.player_potion);
		Assert.Equal(100, Data.gold);
	}

	[Fact]
	public void PotionUpgradeRaisesTheLevel()
	{
		// The upgrade from level 2 costs 1,500 gold, 2000 → 500, which matches the level-2 price
		// row below.
		Save(d => { d.UpgradeLv[0] = 2; d.gold = 2000; });
		OpenItemShop(0);
		Send("Potion_Shop", "Potion_Upgrade1");
		Assert.Equal(500, Data.gold);
		Assert.Equal(3, Data.UpgradeLv[0]);
		Assert.Equal("LV.3", Label("Label_Potion_U1_Num"));
	}

	/// <summary>
	/// Each row gives a level, the upgrade price shared by both upgrades, the carry limit in
	/// brackets and the heal amount; level 10 shows the max buttons.
	/// </summary>
	[Theory]
	[InlineData(0, "500", "(20)", "30 HP", false)]
	[InlineData(2, "1500", "(28)", "36 HP", false)]
	[InlineData(5, "6750", "(40)", "45 HP", false)]
	[InlineData(10, "25500", "(60)", "60 HP", true)]
	public void PotionPricesAndValuesByLevel(int lv, string price, string limit, string heal, bool maxed)
	{
		Save(d => { d.UpgradeLv[0] = lv; d.UpgradeLv[1] = lv; });
		OpenItemShop(0);
		Assert.Equal(price, Label("Label_Potion_U1_Price"));
		Assert.Equal(price, Label("Label_Potion_U2_Price"));
		Assert.EndsWith(limit, Label("Label_Potion_U1_TEXT"));
		Assert.StartsWith(heal, Label("Label_Potion_U2_TEXT"));
		Potion_Shop shop = Find<Potion_Shop>("Potion_Shop");
		Assert.Equal(maxed, shop.BTN_POTIONUP1_MAX.activeSelf);
		Assert.Equal(!maxed, shop.BTN_POTIONUP2.activeSelf);
	}

	[Fact]
	public void ScrollTrade()
	{
		Save(d => { d.Scroll_Magic = 15; d.Scroll_Unique = 30; });
		OpenItemShop(3);
		// BUY_KEY tier 2 trades 10 magic scrolls for 50 silver keys, 15 → 5. BUY_SCROLL tier 4
		// trades 25 unique scrolls for 1 legend scroll, 30 → 5.
		Send("Shop_Scroll_Trans", "BUY_KEY", 2);
		Assert.Equal(5, Data.Scroll_Magic);
		Assert.Equal(50, Data.s_key);
		Send("Shop_Scroll_Trans", "BUY_SCROLL", 4);
		Assert.Equal(5, Data.Scroll_Unique);
		Assert.Equal(1, Data.Scroll_Legend);
	}

	[Theory]
	[InlineData("BUY_KEY", 1, "Scroll_Normal", 10, "s_key", 25)]
	[InlineData("BUY_KEY", 3, "Scroll_Rare", 10, "s_key", 100)]
	[InlineData("BUY_KEY_10", 2, "Scroll_Magic", 100, "s_key", 500)]
	[InlineData("BUY_KEY_100", 3, "Scroll_Rare", 1000, "s_key", 10000)]
	[InlineData("BUY_SCROLL", 1, "Scroll_Normal", 10, "Scroll_Magic", 1)]
	[InlineData("BUY_SCROLL_10", 4, "Scroll_Unique", 250, "Scroll_Legend", 10)]
	[InlineData("BUY_SCROLL_100", 3, "Scroll_Rare", 1000, "Scroll_Unique", 100)]
	public void ScrollTradeRates(string method, int tier, string paid, int cost, string got, int gain)
	{
		// Each row first holds one less than the cost, which must be refused with nothing gained,
		// then exactly the cost, which is spent to 0 for the row's gain. For example, BUY_KEY tier
		// 1 takes 10 normal scrolls for 25 silver keys, and BUY_KEY_10 tier 2 is ten tier-2
		// trades: 100 magic scrolls for 500 keys.
		FieldInfo field = typeof(GameData).GetField(paid);
		Save(d => field.SetValue(d, cost - 1));
		OpenItemShop(3);
		Send("Shop_Scroll_Trans", method, tier);
		Assert.Equal(cost - 1, Field(paid));
		Assert.Equal(0, Field(got));
		Save(d => field.SetValue(d, cost));
		Send("Shop_Scroll_Trans", method, tier);
		Assert.Equal(0, Field(paid));
		Assert.Equal(gain, Field(got));
	}

	[Fact]
	public void ArtifactDrawWithSilverKeys()
	{
		Save(d => { d.s_key = 25; d.Artifact_Index[0] = 1; });
		OpenItemShop(4);
		// Argument 0 is the silver-key draw at 10 keys per draw, into slot 1 since slot 0 is
		// taken. The second send during the pop-up is ignored; after 4 s the third send takes keys
		// 15 → 5.
		Send("Artipact_Shop", "BUY_ARTIPACT", 0);
		int got = Data.Artifact_Index[1];
		Assert.Equal(15, Data.s_key);
		Assert.InRange(ArtifactRarity(got), 1, 3);
		Assert.True(Data.Artifact_Book[got]);
		Assert.Equal(DataTableManager.Instance.refArtifact[got].ITEM_NAME, Find<Draw_Artipact>("Ob_GetArtipact(Clone)").Label_ItemName.text);
		Send("Artipact_Shop", "BUY_ARTIPACT", 0);
		Assert.Equal(15, Data.s_key);
		Wait(4);
		Send("Artipact_Shop", "BUY_ARTIPACT", 0);
		Assert.Equal(5, Data.s_key);
	}

	[Fact]
	public void ArtifactDrawWithGoldKeyAndByVideo()
	{
		Save(d => d.g_key = 10);
		OpenItemShop(4);
		// Argument 1 spends 10 gold keys for grades 3 to 5. Argument 2 is the video draw, with
		// grades 1 to 3 and a 300 s cooldown in TIME_5.
		Send("Artipact_Shop", "BUY_ARTIPACT", 1);
		Assert.Equal(0, Data.g_key);
		Assert.InRange(ArtifactRarity(Data.Artifact_Index[0]), 3, 5);
		Wait(4);
		Send("Artipact_Shop", "BUY_ARTIPACT", 2);
		Assert.InRange(ArtifactRarity(Data.Artifact_Index[1]), 1, 3);
		Assert.Equal(300f, PlayerPrefs.GetFloat("TIME_5"));
		Assert.False(GameObject.Find("BTN_VIDEO_1"));
		Assert.True(GameObject.Find("BTN_VIDEO_END_1"));
	}

	[Fact]
	public void ArtifactDrawWithFullBagIsRefused()
	{
		// A full bag of 60 artifacts refuses the draw with text 294 and keeps the keys.
		Save(d => { d.s_key = 25; for (int i = 0; i < 60; i++) d.Artifact_Index[i] = 1; });
		OpenItemShop(4);
		Send("Artipact_Shop", "BUY_ARTIPACT", 0);
		Assert.Equal(25, Data.s_key);
		Assert.Equal(new[] { Text(294) }, Messages);
	}

	[Fact]
	public void DrawOddsShown()
	{
		OpenItemShop(2);
		// Labels 0 to 4 stand for grades 1 to 5 and add up to 100%; the gem draw test below checks
		// draws against these shares.
		string[] shown = Enumerable.Range(0, 5).Select(i => Label("Label_Persent_" + i)).ToArray();
		Assert.Equal(new[] { "0%", "60.4%", "36.5%", "3%", "0.1%" }, shown);
	}

	[Fact]
	public void GoldDrawGradesFollowTheirBands()
	{
		OpenItemShop(2);
		Weapon_Shop shop = Find<Weapon_Shop>("Weapon_Shop");
		// The drawn id is kept in a private field, read by reflection after each CheckDraw_Gold
		// message. Over 4000 draws, grade 1 must land near 60% and grade 3 near 10%.
		FieldInfo drawn = typeof(Weapon_Shop).GetField("GetWeaponNumber", BindingFlags.NonPublic | BindingFlags.Instance);
		int[] grades = new int[4000];
		for (int i = 0; i < grades.Length; i++)
		{
			shop.gameObject.SendMessage("CheckDraw_Gold");
			grades[i] = WeaponRarity((int)drawn.GetValue(shop));
		}
		Assert.All(grades, g => Assert.InRange(g, 1, 3));
		Assert.InRange(Share(grades, 1), 0.55, 0.65);
		Assert.InRange(Share(grades, 3), 0.07, 0.13);
	}

	[Fact]
	public void GemDrawGradesFollowTheShownOdds()
	{
		int[] grades = new int[20000];
		// With 20000 draws, a 0.1% grade 5 is expected about 20 times, so 1 to 60 leaves room for
		// chance; the other bands sit around 60.4, 36.5 and 3 percent.
		for (int i = 0; i < grades.Length; i++) grades[i] = DataBaseScript.instance.GETWEAPON_GRADE_WITHGEM();
		Assert.All(grades, g => Assert.InRange(g, 2, 5));
		Assert.InRange(Share(grades, 2), 0.58, 0.63);
		Assert.InRange(Share(grades, 3), 0.34, 0.39);
		Assert.InRange(Share(grades, 4), 0.02, 0.04);
		Assert.InRange(grades.Count(g => g == 5), 1, 60);
	}

	[Theory]
	[InlineData(false, 1, 0.70, 3, 0.05)]
	[InlineData(true, 3, 0.72, 5, 0.03)]
	public void ArtifactDrawGradesFollowTheirBands(bool goldKey, int low, double lowShare, int high, double highShare)
	{
		// Silver draws give grades 1 to 3 at about 70, 25 and 5 percent, and gold draws give
		// grades 3 to 5 at about 72, 25 and 3 percent. The bands allow ±5 points for the lowest
		// grade and ±2.5 for the highest.
		int[] grades = new int[4000];
		for (int i = 0; i < grades.Length; i++)
		{
			int id = goldKey ? DataBaseScript.instance.BUYARTIPACK_GOLD() : DataBaseScript.instance.BUYARTIPACK_SLIVER();
			grades[i] = ArtifactRarity(id);
		}
		Assert.All(grades, g => Assert.InRange(g, low, high));
		Assert.InRange(Share(grades, low), lowShare - 0.05, lowShare + 0.05);
		Assert.InRange(Share(grades, low + 1), 0.20, 0.30);
		Assert.InRange(Share(grades, high), highShare - 0.025, highShare + 0.025);
	}

	[Fact]
	public void WeaponOfAGradeHasThatGrade()
	{
		// 200 draws for each grade from 1 to 5 must all return a weapon of that grade.
		for (int grade = 1; grade <= 5; grade++)
			for (int i = 0; i < 200; i++)
				Assert.Equal(grade, WeaponRarity(DataBaseScript.instance.GetWeaponNumber_withGrade(grade)));
		// Grade 6 is out of range: it returns weapon 1 and writes "Unlimit Bug" to the log.
		Assert.Equal(1, DataBaseScript.instance.GetWeaponNumber_withGrade(6));
		Assert.Contains("Unlimit Bug", Engine.Log);
	}
}
