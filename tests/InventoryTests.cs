/*
 * Covers the weapon, armour and charm screen, the artifact screen and the book, plus the database
 * singleton's price and value tables called directly. Bag tests build 60-slot arrays with Slots, 0
 * meaning empty, and check results through Saved, which reloads the save so Data then holds what
 * was written. After equipping, selling or breaking, item ids and their plus, level and lock
 * arrays must move together, close gaps in order and end in zeros. Several table tests pin the
 * prices the screen tests charge.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : GameTest
{
	/// <summary>
	/// Looked up on every use, so after each Load it reads the newly loaded screen.
	/// </summary>
	static Weapon_Script Weapons
	{
		get { return Find<Weapon_Script>("Weapon_Script"); }
	}

	static Artifact_Script Artifacts
	{
		get { return Find<Artifact_Script>("Artifact_Script"); }
	}

	static DataBaseScript Db
	{
		get { return DataBaseScript.instance; }
	}

	/// <summary>
	/// Fills the leading slots and leaves the rest 0; more than 60 values would throw from CopyTo.
	/// </summary>
	static int[] Slots(params int[] first)
	{
		var slots = new int[60];
		first.CopyTo(slots, 0);
		return slots;
	}

	/// <summary>The save as it was last written, not what is in memory.</summary>
	static GameData Saved()
	{
		// Reloading replaces the in-memory data, so asserts after a Saved() call read Data from
		// that same reload.
		DataManager.Instance.LoadData();
		return Data;
	}

	[Fact]
	public void EquippingTheThirdOfABCD_GivesCABD_AndLockAndPagesWork()
	{
		// Equipping slot 2 moves id 7 to the front and shifts the two before it right; plus and
		// lock follow their weapon.
		Save(d => { d.Sword_Index = Slots(1, 4, 7, 11); d.Sword_Plus = Slots(0, 1, 2, 3); d.Sword_Lock[2] = true; });
		Load("5_Weapon");
		Click("BTN_Weapon_2");
		Assert.Equal("Knight Sword", Weapons.Label_S_Name.text);
		Send("Weapon_Script", "SetInvenArray");
		Assert.Equal(new[] { 7, 1, 4, 11, 0 }, Saved().Sword_Index.Take(5));
		Assert.Equal(new[] { 2, 0, 1, 3, 0 }, Data.Sword_Plus.Take(5));
		Assert.Equal(new[] { true, false, false, false }, Data.Sword_Lock.Take(4));
		Assert.Equal("+2", Find<BTN_Weapon>("BTN_Weapon_0").Label_Num.text);
		// tounlock must clear the lock that moved to slot 0.
		Send("Weapon_Script", "tounlock");
		Assert.False(Saved().Sword_Lock[0]);
		Click("BTN_Weapon_3");
		Send("Weapon_Script", "tolock");
		Assert.True(Saved().Sword_Lock[3]);
		// 60 slots show as 5 pages of 12, so page 2 holds button 12; paging left twice from page 2
		// stops at page 1.
		Send("Weapon_Script", "Btn_Right");
		Assert.Equal("2/5", Weapons.Label_Index_S.text);
		Assert.NotNull(GameObject.Find("BTN_Weapon_12"));
		Send("Weapon_Script", "Btn_Left");
		Send("Weapon_Script", "Btn_Left");
		Assert.Equal("1/5", Weapons.Label_Index_S.text);
	}

	[Fact]
	public void UpgradingRarity1AtPlus3_Costs110Gold()
	{
		// 500 - 110 leaves 390, and +5 then asks 180.
		Save(d => { d.Sword_Index[0] = 1; d.Sword_Plus[0] = 3; d.gold = 500; });
		Load("5_Weapon");
		Assert.Equal("110", Weapons.Label_S_U_Price.text);
		Send("Weapon_Script", "toupgrade_sword");
		Assert.Equal(390, Saved().gold);
		Assert.Equal(4, Data.Sword_Plus[0]);
		Assert.Equal("+4", Weapons.Label_S_Plus.text);
		Assert.Equal("180", Weapons.Label_S_U_Price.text);
		Assert.True(Weapons.FX_UPGRADE.isPlaying);
	}

	[Fact]
	public void UpgradesWithTooLittleMoney_ChangeNothing()
	{
		Save(d =>
		{
			// Each balance is one short: 109 gold for the 110 sword step (armour level 3 asks
			// 445), 199 gems for 200, 18 boss coins for 19.
			d.Sword_Index[0] = 1; d.Sword_Plus[0] = 3; d.gold = 109; d.AmmoLv[1] = 3;
			d.gem = 199; d.Upgrade_Ability_Lv[0] = 2; d.coin_boss = 18; d.Upgrade_Ability_Lv[20] = 9;
		});
		Load("5_Weapon");
		Assert.Equal(0.3f, Weapons.Sprite_W_UpgradeBtn.alpha);
		Send("Weapon_Script", "toupgrade_sword");
		Send("Weapon_Script", "SelectAmmo", 1);
		Send("Weapon_Script", "toupgrade");
		Send("Weapon_Script", "Upgrade_Gem_Charm", 0);
		Send("Weapon_Script", "Upgrade_Pupple_Charm", 20);
		GameData d = Saved();
		Assert.Equal(new[] { 109, 3, 3, 199, 2, 18, 9 }, new[] { d.gold, d.Sword_Plus[0], d.AmmoLv[1], d.gem, d.Upgrade_Ability_Lv[0], d.coin_boss, d.Upgrade_Ability_Lv[20] });
	}

	[Fact]
	public void SellingARarity2WeaponPays230_AndLockedWeaponsStay()
	{
		// Ids 4 to 6 are rarity 2; with id 5 locked, two sell together, 2 × 230 = 460.
		Save(d => { d.Sword_Index = Slots(1, 4, 5, 6, 2); d.Sword_Lock[2] = true; });
		Load("5_Weapon");
		Click("BTN_Weapon_1");
		Assert.Equal("230", Weapons.Label_S_S_Price.text);
		Assert.Equal("460", Weapons.Label_S_S_All_Price.text);
		Assert.Equal(Text(319) + " (2)", Weapons.Label_S_S_All_Numb.text);
		Send("Weapon_Script", "tosell");
		Send("Weapon_Script", "SellItem");
		Assert.Equal(230, Saved().gold);
		Assert.Equal(new[] { 1, 5, 6, 2, 0 }, Data.Sword_Index.Take(5));
		Assert.Contains("+230", Messages);
		// Slot 2 now holds id 6; selling all its rarity takes only id 6, and the lock stays with
		// id 5 in slot 1.
		Click("BTN_Weapon_2");
		Send("Weapon_Script", "SellItem_All");
		Assert.Equal(460, Saved().gold);
		Assert.Equal(new[] { 1, 5, 2, 0 }, Data.Sword_Index.Take(4));
		Assert.Equal(new[] { false, true, false }, Data.Sword_Lock.Take(3));
	}

	[Fact]
	public void UpgradingArmourPiece1AtLv3_Costs445Gold()
	{
		Save(d => { d.AmmoLv[1] = 3; d.gold = 1000; });
		Load("5_Weapon");
		Send("Weapon_Script", "SelectTap", 1);
		Send("Weapon_Script", "SelectAmmo", 1);
		Assert.Equal("445", Weapons.Label_UpgradePrice.text);
		// The ability value sits inside an NGUI colour tag and goes from 74 to 82 at level 4.
		Assert.Equal("[99ff00]74", Label("Label_Abilty_4"));
		Send("Weapon_Script", "toupgrade");
		Assert.Equal(555, Saved().gold);
		Assert.Equal(4, Data.AmmoLv[1]);
		Assert.Equal("+4", Weapons.Label_Plus.text);
		Assert.Equal("+4", Label("Label_Plus_ALL_1"));
		Assert.Equal("[99ff00]82", Label("Label_Abilty_4"));
	}

	[Fact]
	public void GemCharm0AtLv2Costs200Gems_AndPurpleCharmCostsCoins()
	{
		// Gem charm 0 at level 2 costs 200 gems and purple charm 20 at level 9 costs 19 coins, as
		// in the price table test.
		Save(d => { d.Upgrade_Ability_Lv[0] = 2; d.gem = 500; d.Upgrade_Ability_Lv[20] = 9; d.coin_boss = 30; });
		Load("5_Weapon");
		Send("Weapon_Script", "SelectTap", 2);
		Send("Weapon_Script", "Upgrade_Gem_Charm", 0);
		Wait(0.05f);
		Assert.Equal(300, Saved().gem);
		Assert.Equal(3, Data.Upgrade_Ability_Lv[0]);
		Btn_Upgrade_Gem gem = Find<Btn_Upgrade_Gem>("Btn_Upgrade_Gem_0");
		Assert.Equal("+15% -> [99ff00]+20%", gem.Label_Value.text);
		Assert.Equal("275", gem.Label_UpgradePrice.text);
		Send("Weapon_Script", "SelectTap_Orbs", 1);
		Send("Weapon_Script", "Upgrade_Pupple_Charm", 20);
		Wait(0.05f);
		Assert.Equal(11, Saved().coin_boss);
		Assert.Equal(10, Data.Upgrade_Ability_Lv[20]);
		Assert.Equal("+30% -> [99ff00]+33%", Find<Btn_Upgrade_Pupple>("Btn_Upgrade_Pupple_20").Label_Value.text);
	}

	[Fact]
	public void UpgradingRarity3AtLv2Costs135Keys_ThenEquipLockAndPages()
	{
		// Artifact 9 (rarity 3) at level 2 costs 135 keys, leaving 65.
		Save(d => { d.Artifact_Index = Slots(9, 1); d.Artifact_Lv = Slots(2); d.s_key = 200; });
		Load("12_Artifact");
		Click("BTN_Artifact_0");
		Assert.Equal("Ruby Heart", Artifacts.Label_ItemName.text);
		Assert.Equal("Attack", Artifacts.Label_ItemType.text);
		Assert.Equal("135", Artifacts.Label_UpgradePrice.text);
		Send("Artifact_Script", "toupgrade");
		Assert.Equal(65, Saved().s_key);
		Assert.Equal(3, Data.Artifact_Lv[0]);
		Send("Artifact_Script", "toequip");
		// Equipping moves the item and its level into equip slot 0 of three and closes the bag
		// gap.
		Assert.Equal(new[] { 9, 0, 0 }, Saved().Artifact_Inven);
		Assert.Equal(3, Data.Artifact_Inven_Lv[0]);
		Assert.Equal(new[] { 1, 0 }, Data.Artifact_Index.Take(2));
		Assert.Equal("+3", Label("Label_Artifact_Lv_0"));
		Send("Artifact_Script", "tolock");
		// This is the equip-slot lock, kept apart from the bag locks.
		Assert.True(Saved().Artipact_Equip_Lock[0]);
		Send("Artifact_Script", "tochangetop", 1);
		Send("Artifact_Script", "toright");
		Assert.Equal("(2/5)", Artifacts.Label_Text_Inven_State.text);
		Assert.NotNull(GameObject.Find("BTN_Artifact_12"));
		Send("Artifact_Script", "toleft");
		Assert.Equal("(1/5)", Artifacts.Label_Text_Inven_State.text);
	}

	[Fact]
	public void ArtifactUpgradeWithTooFewKeys_ChangesNothing()
	{
		// 134 keys are one short of 135.
		Save(d => { d.Artifact_Index = Slots(9); d.Artifact_Lv = Slots(2); d.s_key = 134; });
		Load("12_Artifact");
		Click("BTN_Artifact_0");
		Assert.Equal(0.3f, Artifacts.Sprite_Upgrade_Artipact_Alpha.alpha);
		Send("Artifact_Script", "toupgrade");
		Assert.Equal(134, Saved().s_key);
		Assert.Equal(2, Data.Artifact_Lv[0]);
	}

	[Fact]
	public void SellingARarity4ArtifactPays930_AndLockedArtifactsStay()
	{
		// Ids 13 to 16 are rarity 4; with id 14 locked, ids 13 and 15 sell, 2 × 930 shown with a
		// separator as 1,860.
		Save(d => { d.Artifact_Index = Slots(13, 14, 1, 15); d.Artipact_Bag_Lock[1] = true; });
		Load("12_Artifact");
		Click("BTN_Artifact_0");
		Send("Artifact_Script", "tosell");
		Assert.Equal("930", Artifacts.Label_SellPrice.text);
		Assert.Equal("1,860", Artifacts.Label_S_S_All_Price.text);
		Send("Artifact_Script", "tosell_end");
		Assert.Equal(930, Saved().gold);
		Assert.Equal(new[] { 14, 1, 15, 0 }, Data.Artifact_Index.Take(4));
		// Slot 2 now holds id 15; selling all pays the other 930 and the lock moves with id 14 to
		// slot 0.
		Click("BTN_Artifact_2");
		Send("Artifact_Script", "tosell");
		Send("Artifact_Script", "tosell_end_All");
		Assert.Equal(1860, Saved().gold);
		Assert.Equal(new[] { 14, 1, 0 }, Data.Artifact_Index.Take(3));
		Assert.True(Data.Artipact_Bag_Lock[0]);
	}

	[Fact]
	public void BookFirstOpenMarksOwnedItems_AndDimsUnownedTiles()
	{
		Save(d => { d.Sword_Index[0] = 5; d.Artifact_Index[0] = 9; });
		Load("13_Book");
		// The first open marks owned weapon 5 and artifact 9 and sets FIRSTBOOK to 2.
		Assert.True(Saved().Weapon_Book[5]);
		Assert.False(Data.Weapon_Book[6]);
		Assert.True(Data.Artifact_Book[9]);
		Assert.Equal(2, PlayerPrefs.GetInt("FIRSTBOOK"));
		BTN_WeaponInBook owned = Find<BTN_WeaponInBook>("BTN_WeaponInBook_5"), unowned = Find<BTN_WeaponInBook>("BTN_WeaponInBook_6");
		Assert.Equal(1f, owned.Sprite_Item.alpha);
		Assert.True(owned.OB_HAVE.activeSelf);
		Assert.Equal(0.5f, unowned.Sprite_Item.alpha);
		Assert.True(unowned.OB_DONTHAVE.activeSelf);
		Click("BTN_WeaponInBook_7");
		Assert.Equal("Knight Sword", Label("Label_WeaponName"));
		Send("Book_Script", "Btn_T", 1);
		Assert.True(Find<BTN_ArtifactInBook>("BTN_ArtifactInBook_9").OB_HAVE.activeSelf);
		Send("Book_Script", "Btn_Right_arti");
		Send("Book_Script", "Btn_Right_arti");
		Assert.Equal("2/2", Label("Label_Index_Artifact"));
		Click("BTN_ArtifactInBook_13");
		Assert.Equal("Giant Belt", Label("Label_ArtifactName"));
		// 20 matches the rarity-4 artifact cap.
		Assert.Equal("MAX LV : 20", Label("Label_MAXLV_ARTIPACT"));

		// With FIRSTBOOK set, owning weapon 6 and reopening must leave it unmarked.
		Save(d => d.Sword_Index[1] = 6);
		Load("13_Book");
		Assert.False(Saved().Weapon_Book[6]);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(30)]
	[InlineData(59)]
	public void SellingOneWeapon_ClosesTheGapInOrder_AndClearsSlot59(int slot)
	{
		// Plus i names each survivor's original slot: selling slot 30 must leave 0 to 29, 31 to
		// 59, then 0.
		Save(d => { for (int i = 0; i < 60; i++) { d.Sword_Index[i] = 1 + i % 17; d.Sword_Plus[i] = i; } });
		Load("5_Weapon");
		Send("Weapon_Script", "SelectSword_Btn", slot);
		Send("Weapon_Script", "SellItem");
		int[] kept = Enumerable.Range(0, 60).Where(i => i != slot).ToArray();
		Assert.Equal(kept.Append(0), Saved().Sword_Plus);
		Assert.Equal(kept.Select(i => 1 + i % 17).Append(0), Data.Sword_Index);
	}

	[Theory]
	[InlineData("SellItem_All")]
	[InlineData("tobreak_All")]
	public void SellingAllOfARarity_SkipsSlot0AndLockedWeapons_AndPacksTheRest(string method)
	{
		Save(d => { for (int i = 0; i < 60; i++) { d.Sword_Index[i] = 1 + i % 17; d.Sword_Plus[i] = i; d.Sword_Lock[i] = i % 5 == 0; } });
		Load("5_Weapon");
		Send("Weapon_Script", "SelectSword_Btn", 1);
		Send("Weapon_Script", method);
		// Every fifth slot is locked; slot 1 holds id 2, so unlocked ids 1 to 3 (i % 17 < 3) go:
		// slot 17 (id 1) and 18 (id 2) are sold, slot 5 is kept.
		Func<int, bool> sold = i => i > 0 && i % 5 != 0 && (i % 17) < 3;
		int[] kept = Enumerable.Range(0, 60).Where(i => !sold(i)).ToArray();
		Assert.Equal(kept.Concat(new int[60 - kept.Length]), Saved().Sword_Plus);
		Assert.Equal(kept.Select(i => i % 5 == 0).Concat(new bool[60 - kept.Length]), Data.Sword_Lock);
	}

	[Theory]
	[InlineData("tosell_end", 1)]
	[InlineData("tosell_end", 59)]
	[InlineData("tosell_end_All", 1)]
	[InlineData("tobreak_All", 1)]
	public void SellingArtifacts_ClosesGapsInOrder_AndLockedOnesStay(string method, int slot)
	{
		Save(d => { for (int i = 0; i < 60; i++) { d.Artifact_Index[i] = 1 + i % 20; d.Artifact_Lv[i] = i; d.Artipact_Bag_Lock[i] = i % 7 == 0; } });
		Load("12_Artifact");
		Send("Artifact_Script", "SelectArti", slot);
		Send("Artifact_Script", "tosell");
		Send("Artifact_Script", method);
		// Slot 1 holds id 2, so selling all takes unlocked ids 1 to 4 (i % 20 < 4), locks falling
		// on every seventh slot; a single sale takes only the chosen slot.
		Func<int, bool> sold = method == "tosell_end" ? (Func<int, bool>)(i => i == slot) : i => i % 7 != 0 && i % 20 < 4;
		int[] kept = Enumerable.Range(0, 60).Where(i => !sold(i)).ToArray();
		Assert.Equal(kept.Concat(new int[60 - kept.Length]), Saved().Artifact_Lv);
		Assert.Equal(kept.Select(i => 1 + i % 20).Concat(new int[60 - kept.Length]), Data.Artifact_Index);
		Assert.Equal(kept.Select(i => i % 7 == 0).Concat(new bool[60 - kept.Length]), Data.Artipact_Bag_Lock);
	}

	/// <summary>
	/// Several prices are a multiple of level cubed: id 11 at 7 is 30 × 7³ = 10290, at 16 is 100 ×
	/// 16³ = 409600; id 14 at 25 is 2500 × 25³. Id 0 reads 100.
	/// </summary>
	[Theory]
	[InlineData(0, 5, 100)]
	[InlineData(1, 3, 110)]
	[InlineData(4, 2, 150)]
	[InlineData(7, 2, 300)]
	[InlineData(11, 6, 6660)]
	[InlineData(11, 7, 10290)]
	[InlineData(11, 11, 66550)]
	[InlineData(11, 16, 409600)]
	[InlineData(14, 4, 8500)]
	[InlineData(14, 5, 37500)]
	[InlineData(14, 11, 1331000)]
	[InlineData(14, 25, 39062500)]
	public void WeaponUpgradePrice_FollowsItsRarityAndLevelBands(int id, int lv, int price)
	{
		Assert.Equal(price, Db.GetPrice_Weapon_Upgrade(id, lv));
	}

	[Fact]
	public void SellPrices_GrowWithTheSquareOfRarity_AndAnEmptySlotReads100()
	{
		int[] weapons = { 1, 4, 7, 11, 14 }, artifacts = { 1, 5, 9, 13, 17 };
		// At level 7 a weapon sells for 30 + 200 × (r − 1)² and an artifact for 30 + 100 × (r −
		// 1)², r being rarity 1 to 5: a rarity-3 weapon gives 30 + 800 = 830.
		Assert.Equal(new[] { 30, 230, 830, 1830, 3230 }, weapons.Select(id => Db.GetPrice_Weapon_Sell(id, 7)));
		Assert.Equal(new[] { 30, 130, 430, 930, 1630 }, artifacts.Select(id => Db.GetPrice_Artipact_Sell(id, 7)));
		Assert.Equal(100, Db.GetPrice_Weapon_Sell(0, 0));
		Assert.Equal(100, Db.GetPrice_Artipact_Sell(0, 0));
	}

	/// <summary>
	/// Id 9 fits k × (level + 1)² with k rising by band: 15 × 10² = 1500 at 9, 30 × 11² = 3630 at
	/// 10, 75 × 17² = 21675 at 16, 150 × 22² = 72600 at 21; 15 × 3² = 135 matches the upgrade test.
	/// </summary>
	[Theory]
	[InlineData(9, 9, 1500)]
	[InlineData(9, 10, 3630)]
	[InlineData(9, 12, 5070)]
	[InlineData(9, 15, 7680)]
	[InlineData(9, 16, 21675)]
	[InlineData(9, 20, 33075)]
	[InlineData(9, 21, 72600)]
	[InlineData(17, 0, 25)]
	public void ArtifactUpgradePrice_FollowsItsLevelBands(int id, int lv, int price)
	{
		Assert.Equal(price, Db.ArtipactPriceGet(id, lv));
	}

	[Theory]
	[InlineData(1, 59, 121965)]
	[InlineData(1, 60, 252260)]
	[InlineData(1, 70, 514890)]
	[InlineData(1, 80, 1120650)]
	[InlineData(1, 90, 2836300)]
	[InlineData(1, 100, 7002600)]
	[InlineData(0, 2, 220)]
	[InlineData(4, 1, 280)]
	[InlineData(8, 5, 0)]
	public void ArmourUpgradePrice_FollowsItsLevelMultipliers(int piece, int lv, int price)
	{
		// Element 3 is read as the price; from level 59 to 60 it roughly doubles, and piece 8
		// reads 0.
		Assert.Equal(price, (int)Db.DataGetAmmo(piece, lv)[3]);
	}

	[Theory]
	[InlineData(0, 3, 0)]
	[InlineData(1, 1, 5)]
	[InlineData(16, 5, 30)]
	[InlineData(17, 5, 37)]
	[InlineData(6, 5, 8)]
	[InlineData(7, 5, 4)]
	[InlineData(15, 5, 0)]
	[InlineData(19, 5, 0)]
	public void ArtifactValue_GrowsByItsTypeRule(int id, int lv, int value)
	{
		Assert.Equal(value, Db.GetArtiDataValue(id, lv));
	}

	[Theory]
	[InlineData(0, 2, 200)]
	[InlineData(2, 0, 50)]
	[InlineData(3, 1, 2000)]
	[InlineData(4, 2, 750)]
	[InlineData(20, 9, 19)]
	[InlineData(20, 10, 20)]
	[InlineData(21, 20, 60)]
	[InlineData(22, 30, 160)]
	[InlineData(20, 40, 360)]
	[InlineData(20, 50, 760)]
	[InlineData(20, 60, 1560)]
	[InlineData(20, 70, 2560)]
	[InlineData(20, 80, 7000)]
	[InlineData(20, 90, 22000)]
	public void CharmPrices_FollowTheirBands(int index, int lv, int price)
	{
		// Indexes below 20 use the gem-charm table, 20 and up the purple one.
		Assert.Equal(price, index < 20 ? Db.GetData_Price_Upgrade_Gem(index, lv) : Db.GetData_Price_Upgrade_Pupple(index, lv));
	}

	[Fact]
	public void MaxLevelByRarity_HidesTheUpgradeButton()
	{
		// Each rarity fills two slots, one a level below its cap and one at it, so even slots keep
		// the upgrade button and odd slots read MAX.
		int[] caps = { 10, 12, 15, 20, 25 }, weapons = { 1, 4, 7, 11, 14 };
		Save(d =>
		{
			for (int r = 0; r < 5; r++) { d.Sword_Index[2 * r] = d.Sword_Index[2 * r + 1] = weapons[r]; d.Sword_Plus[2 * r] = caps[r] - 1; d.Sword_Plus[2 * r + 1] = caps[r]; }
			// Armour level 99 can still upgrade; 100 cannot.
			d.AmmoLv[0] = 99; d.AmmoLv[1] = 100;
		});
		Load("5_Weapon");
		for (int slot = 0; slot < 10; slot++)
		{
			Send("Weapon_Script", "SelectSword_Btn", slot);
			Assert.Equal(slot % 2 == 0, Weapons.BTN_S_UPGRADE.activeSelf);
			Assert.Equal(slot % 2 == 1, Weapons.Label_S_U_Damage_up.text == "MAX");
		}
		Send("Weapon_Script", "SelectAmmo", 0);
		Assert.True(Weapons.BTN_UPGRADE_ARMOR.activeSelf);
		Send("Weapon_Script", "SelectAmmo", 1);
		Assert.False(Weapons.BTN_UPGRADE_ARMOR.activeSelf);

		int[] artiCaps = { 5, 7, 10, 20, 25 }, artifacts = { 1, 5, 9, 13, 17 };
		Save(d => { for (int r = 0; r < 5; r++) { d.Artifact_Index[2 * r] = d.Artifact_Index[2 * r + 1] = artifacts[r]; d.Artifact_Lv[2 * r] = artiCaps[r] - 1; d.Artifact_Lv[2 * r + 1] = artiCaps[r]; } });
		Load("12_Artifact");
		for (int slot = 0; slot < 10; slot++)
		{
			Send("Artifact_Script", "SelectArti", slot);
			Assert.Equal(slot % 2 == 0, Artifacts.Btn_Upgrade.activeSelf);
		}
	}

	[Fact]
	public void BreakingPaysKeysWithinTheRarityBands()
	{
		// Per grade: min and max s_key, then min and max g_key; grades 1 to 5 match the rarities,
		// grade 6 gives nothing.
		int[][] bands = { new[] { 1, 2, 0, 0 }, new[] { 2, 5, 0, 0 }, new[] { 3, 11, 0, 0 }, new[] { 5, 15, 0, 0 }, new[] { 7, 19, 0, 3 }, new[] { 10, 29, 3, 9 }, new[] { 0, 0, 0, 0 } };
		for (int grade = 0; grade < bands.Length; grade++)
		{
			// 2000 draws per grade are expected to hit both ends of each band.
			int[][] draws = Enumerable.Range(0, 2000).Select(_ => Db.DataGet_Key_Break(grade)).ToArray();
			Assert.Equal(bands[grade], new[] { draws.Min(k => k[0]), draws.Max(k => k[0]), draws.Min(k => k[1]), draws.Max(k => k[1]) });
		}

		Save(d => { d.Sword_Index = Slots(1, 11, 4, 5, 6); d.Artifact_Index = Slots(17); });
		Load("5_Weapon");
		Send("Weapon_Script", "SelectSword_Btn", 1);
		// Id 11 (rarity 4) must pay within grade 4's band and close the gap.
		Send("Weapon_Script", "tobreak");
		Assert.InRange(Saved().s_key, 7, 19);
		Assert.InRange(Data.g_key, 0, 3);
		Assert.Equal(new[] { 1, 4, 5, 6, 0 }, Data.Sword_Index.Take(5));
		int s = Data.s_key, g = Data.g_key;
		Send("Weapon_Script", "SelectSword_Btn", 1);
		// Breaking all of id 4's rarity takes ids 4 to 6: three grade-2 draws of 3 to 11 give 9 to
		// 33, and no g_key.
		Send("Weapon_Script", "tobreak_All");
		Assert.InRange(Saved().s_key - s, 9, 33);
		Assert.Equal(g, Data.g_key);
		Assert.Equal(new[] { 1, 0 }, Data.Sword_Index.Take(2));

		s = Data.s_key;
		Load("12_Artifact");
		Send("Artifact_Script", "SelectArti", 0);
		Send("Artifact_Script", "tosell");
		// Artifact 17 (rarity 5) breaks through the sell panel within grade 5's band.
		Send("Artifact_Script", "tobreak");
		Assert.InRange(Saved().s_key - s, 10, 29);
		Assert.InRange(Data.g_key - g, 3, 9);
		Assert.Equal(0, Data.Artifact_Index[0]);
	}
}
