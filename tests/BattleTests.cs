/*
 * Drives the battle scene, the mine and the boss-raid start through the GameTest helpers and
 * checks the numbers the player sees and keeps. Each test edits the save with Save, loads a scene
 * with Load, then sends the messages buttons would send and advances game time with Wait, so the
 * order of those calls is the order of play. Results are read from the player singleton, the
 * in-memory GameData, PlayerPrefs, popups and labels found by name, the engine's object list and
 * the system messages. Contacts are delivered by sending OnTriggerEnter2D directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	static PlayerMoveScript Player
	{
		get { return PlayerMoveScript.instance; }
	}

	/// <summary>
	/// Normal hits, crits and heals spawn differently named popups, so the caller passes the popup
	/// name to read.
	/// </summary>
	static string Shown(string damageText)
	{
		return Find<Text_Damage>(damageText).Label_Text.text;
	}

	/// <summary>An enemy for a projectile to touch, as the battle's spawner would place one.</summary>
	static void HitEnemy(GameObject shot)
	{
		var enemy = new GameObject("Enemy") { tag = "Enemy" };
		// Delivers the contact by message, since nothing here is collided by physics; each call
		// creates another enemy object.
		shot.SendMessage("OnTriggerEnter2D", enemy.AddComponent<Collider2D>());
	}

	/// <summary>
	/// Rows give slot-0 weapon and plus, slot-0 artifact and its level, pet, gem charm 0 and purple
	/// charm 20 levels and a slot-1 artifact, then the expected damage, HP, crit and crit damage.
	/// Row one, all zeros, fixes the base 10, 123, 10 and 50; only row three raises HP (to 165) and
	/// only row four, with an artifact level and a second artifact, raises crit to 15 and crit
	/// damage to 65.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 0, 0, 0, 0, 0, 0, 10, 123, 10, 50)]
	[InlineData(9, 5, 14, 0, 1, 2, 1, 0, 157, 123, 10, 50)]
	[InlineData(17, 10, 1, 0, 2, 0, 0, 0, 600, 165, 10, 50)]
	[InlineData(1, 0, 6, 2, 0, 0, 0, 10, 15, 123, 15, 65)]
	public void BattleStatsComeFromWeaponArtifactsPetAndCharms(int weapon, int plus, int arti, int artiLv, int pet, int gemLv, int purpleLv, int arti2,
		int damage, int hp, int crit, int critDamage)
	{
		Save(d =>
		{
			d.Sword_Index[0] = weapon;
			d.Sword_Plus[0] = plus;
			d.Artifact_Inven[0] = arti;
			d.Artifact_Inven_Lv[0] = artiLv;
			d.Artifact_Inven[1] = arti2;
			d.Selected_Pet = pet;
			d.Upgrade_Ability_Lv[0] = gemLv;
			d.Upgrade_Ability_Lv[20] = purpleLv;
		});
		Load("8_Loading_togame");
		Assert.Equal(damage, Player.DAMAGE);
		Assert.Equal(hp, Player.HP);
		// HP must equal Max_HP, so a run starts at full health.
		Assert.Equal(hp, Player.Max_HP);
		Assert.Equal(crit, Player.CRITICAL);
		Assert.Equal(critDamage, Player.CRITICAL_DAMAGE);
	}

	[Fact]
	public void AttackHitShowsItsDamageAndACritShowsTheBonus()
	{
		Save(d => d.Sword_Index[0] = 7);
		Load("8_Loading_togame");
		Send("PlayerMoveScript", "fire");
		Wait(0.4f);
		GameObject shot = GameObject.Find("Bimob(Clone)");
		// Crit chance -1 is expected never to crit and 100 always to, so the first hit shows the
		// plain 65 and the second the critical 97 in another popup type.
		Player.CRITICAL = -1;
		HitEnemy(shot);
		Assert.Equal("65", Shown("DamageText_2(Clone)"));
		Player.CRITICAL = 100;
		HitEnemy(shot);
		Assert.Equal("97", Shown("DamageText_7(Clone)"));
		// With the bullet case set to PASS a third, non-critical hit still shows; the count of 2
		// plain popups covers the first and third hits, since the crit used DamageText_7.
		shot.GetComponent<SkillOb>().BC = SkillOb.BulletCase.PASS;
		Player.CRITICAL = -1;
		HitEnemy(shot);
		Assert.Equal(2, Engine.Objects.Count(o => o.name == "DamageText_2(Clone)"));
	}

	[Fact]
	public void WeaponSkillProcsBySkillChanceWithItsDamagePercent()
	{
		Save(d => d.Sword_Index[0] = 16);
		Load("8_Loading_togame");
		for (int i = 0; i < 200; i++)
		{
			Send("PlayerMoveScript", "fire");
			Wait(0.9f);
			GameObject shot = GameObject.Find("S_Skillob_4(Clone)");
			// Any skill projectile must carry 400 percent of 220, that is 880 damage.
			if (shot != null) Assert.Equal(220 * 400 / 100, shot.GetComponent<SkillOb>().Damage);
		}
		// Procs are counted by their effect objects; the wide band of 4 to 35 in 200 shots (2 to
		// 17.5 percent) leaves room for chance.
		int procs = Engine.Objects.Count(o => o.name == "Effectob_8(Clone)");
		Assert.InRange(procs, 4, 35);
	}

	[Fact]
	public void HealSkillHealsAndShowsTheHealValue()
	{
		// Skills 3, 11 and 19 fill the slots; skill3 fires the third slot (19) and skill1 the
		// first (3), as the object names checked below show.
		Save(d => d.Selected_Skill = new[] { 3, 11, 19 });
		Load("8_Loading_togame");
		Send("PlayerMoveScript", "Hit", 50);
		Wait(10.1f);
		Send("PlayerMoveScript", "skill3");
		Wait(0.4f);
		// 50 lost minus the 35 healed leaves Max_HP - 15, and the heal popup shows 35.
		Assert.Equal(Player.Max_HP - 15, Player.HP);
		Assert.Equal("35", Shown("DamageText_4(Clone)"));
		Assert.Equal("Player_Skill_Pos", GameObject.Find("Skillob_19(Clone)").transform.parent.name);
		Send("PlayerMoveScript", "skill1");
		Wait(0.4f);
		Assert.NotNull(GameObject.Find("Skillob_3(Clone)"));
		Assert.NotEmpty(EffectManager_Game.instance.Audio_Effect.oneShots);
	}

	[Fact]
	public void ATipShowsAndADropTouchingThePickupFliesToThePlayer()
	{
		Load("8_Loading_togame");
		Assert.Contains(Label("TipText"), Enumerable.Range(1, 9).Select(Text));
		// A hand-built gold drop 3 units along x: Rigidbody2D for the kinematic switch, Gold_mag
		// for the pull.
		var drop = new GameObject("Gold") { tag = "Gold" };
		drop.AddComponent<Rigidbody2D>();
		Gold_mag magnet = drop.AddComponent<Gold_mag>();
		drop.transform.position = new Vector3(3, 0, 0);
		// Touching the Player_Item zone must turn on the magnet and make the body kinematic before
		// any time passes.
		GameObject.Find("Player_Item").SendMessage("OnTriggerEnter2D", drop.AddComponent<Collider2D>());
		Assert.True(magnet.magnet);
		Assert.True(drop.GetComponent<Rigidbody2D>().isKinematic);
		Wait(0.1f);
		// After 0.1 s the drop must lie between the player's x + 0.1 and 2.9: moved, but not
		// arrived; one more second must put it exactly on the player's x.
		Assert.InRange(drop.transform.position.x, Player.transform.position.x + 0.1f, 2.9f);
		Wait(1);
		Assert.Equal(Player.transform.position.x, drop.transform.position.x);
	}

	[Fact]
	public void PotionHeals30Plus3PerLevelUpToMaxHpWithACooldown()
	{
		// Potion level 5 gives a heal of 30 + 3 × 5 = 45.
		Save(d => { d.UpgradeLv[1] = 5; d.player_potion = 3; });
		Load("8_Loading_togame");
		int max = Player.Max_HP;
		Wait(1.6f);
		Send("PlayerMoveScript", "skill4");
		// At full HP skill4 spends no potion, so the count stays 3.
		Assert.Equal(3, Player.POTION);
		Send("PlayerMoveScript", "Hit", 100);
		Send("PlayerMoveScript", "skill4");
		// From max - 100 one potion heals 45 to max - 55; the immediate second press falls inside
		// the cooldown and changes nothing, leaving 2.
		Assert.Equal(max - 55, Player.HP);
		Send("PlayerMoveScript", "skill4");
		Assert.Equal(2, Player.POTION);
		Wait(1.6f);
		Send("PlayerMoveScript", "skill4");
		// Third use gives max - 55 + 45 = max - 10; the fourth would reach max + 35, is capped at
		// max and spends the last potion.
		Assert.Equal(max - 10, Player.HP);
		Wait(1.6f);
		Send("PlayerMoveScript", "skill4");
		Assert.Equal(max, Player.HP);
		Send("PlayerMoveScript", "Hit", 50);
		Wait(1.6f);
		Send("PlayerMoveScript", "skill4");
		Assert.Equal(0, Player.POTION);
		// With no potion left the press heals nothing and the 50 damage stays.
		Assert.Equal(max - 50, Player.HP);
		// Scroll kind 4 counts as a legend scroll; leaving for the lobby writes the 0 potions and
		// 1 scroll into the save and puts timeScale back from 1.5 to 1.
		Send("PlayerMoveScript", "GetScroll", 4);
		Send("PlayerMoveScript", "to2x");
		Assert.Equal(1.5f, Time.timeScale);
		Click("BTN_TOLOBBY");
		Assert.Equal(0, Data.player_potion);
		Assert.Equal(1, Data.Scroll_Legend);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void DeathEndsTheRunAndHandsScrollsAndPotionsBackOnce()
	{
		Save(d => { d.player_potion = 5; d.Scroll_Rare = 1; });
		Load("8_Loading_togame");
		// The run picks up two kind-2 (rare) scrolls, one kind-0 (normal) and one potion.
		Send("PlayerMoveScript", "GetScroll", 2);
		Send("PlayerMoveScript", "GetScroll", 2);
		Send("PlayerMoveScript", "GetScroll", 0);
		Send("PlayerMoveScript", "GetPotion");
		Send("PlayerMoveScript", "Hit", 100000);
		Assert.Equal(8, GameScript.Game_State);
		// The save stays untouched at 2.9 s, the state is 9 by 3.1 s, and by 4.1 s the haul is in:
		// rare 1 + 2 = 3, normal 1, potions 5 + 1 = 6.
		Wait(2.9f);
		Assert.Equal(8, GameScript.Game_State);
		Assert.Equal(1, Data.Scroll_Rare);
		Wait(0.2f);
		Assert.Equal(9, GameScript.Game_State);
		Wait(1);
		Assert.Equal(3, Data.Scroll_Rare);
		Assert.Equal(1, Data.Scroll_Normal);
		Assert.Equal(6, Data.player_potion);
		// The first triple-reward message adds the run's haul twice more (rare 3 + 4 = 7, normal 1
		// + 2 = 3); the second adds nothing.
		Send("UnityAds_Cymelix_DALTERIO", "ViewViedeo_Reward_3x");
		Send("UnityAds_Cymelix_DALTERIO", "ViewViedeo_Reward_3x");
		Assert.Equal(7, Data.Scroll_Rare);
		Assert.Equal(3, Data.Scroll_Normal);
		Click("BTN_TOLOBBY");
		Assert.Equal("3_Lobby", Application.loadedLevelName);
		// Leaving for the lobby keeps 7, so the haul is not paid again.
		Assert.Equal(7, Data.Scroll_Rare);
	}

	[Fact]
	public void InvincibleSkillTakesNoDamageUntilItEnds()
	{
		Save(d => d.Selected_Skill = new[] { 22, 11, 19 });
		Load("8_Loading_togame");
		Wait(20.1f);
		Send("PlayerMoveScript", "skill1");
		Wait(0.4f);
		// After a 20.1 s wait and skill1 (skill 22), a lethal hit must cost no HP; 3 s later the
		// same hit must end the run with state 8.
		Send("PlayerMoveScript", "Hit", 100000);
		Assert.Equal(Player.Max_HP, Player.HP);
		Assert.NotEqual(8, GameScript.Game_State);
		Wait(3);
		Send("PlayerMoveScript", "Hit", 100000);
		Assert.Equal(8, GameScript.Game_State);
	}

	[Fact]
	public void BossRaidSpendsOneTicketWhenTheBattleStarts()
	{
		Load("7_Select");
		DataStream_DALTERIO.instance.Now_Ticket_BR = 1;
		DataStream_DALTERIO.instance.Stream_Time_Ticket_Br = 420;
		// One ticket: the boss start must load the battle with Mode 1 and boss stage 2 saved and
		// leave 0 tickets in both the stream singleton and the save.
		Send("SelectMap_New", "toboss_popup");
		Send("SelectMap_New", "tostart_boss", 2);
		Wait(0.1f);
		Assert.Equal("8_Loading_togame", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(2, PlayerPrefs.GetInt("Stage_Boss"));
		Assert.Equal(0, DataStream_DALTERIO.instance.Now_Ticket_BR);
		Assert.Equal(0, Data.Ticket_BossRaid);
		Load("7_Select");
		// A normal stage start afterwards must leave the ticket count at 0, neither spending nor
		// refunding one.
		Send("Select_Script", "tostart", 5);
		Wait(0.1f);
		Assert.Equal("8_Loading_togame", Application.loadedLevelName);
		Assert.Equal(0, DataStream_DALTERIO.instance.Now_Ticket_BR);
	}

	[Fact]
	public void MineMakesAGemPerIntervalUpToItsCapAndPaysThemOut()
	{
		// Upgrade level 2 sets a cap of 12 and level 3 = 20 an interval near 20 s; the 3 gems and
		// 1 potion show what the payout adds.
		Save(d => { d.UpgradeLv[2] = 2; d.UpgradeLv[3] = 20; d.gem = 3; d.player_potion = 1; });
		Load("10_Mine");
		Wait(1);
		Send("Mine_Script", "tostart");
		Assert.True(Find<Animator>("MinerAni").GetBool("Work"));
		Wait(19.5f);
		// No gem 19.5 s after the start but one by 20.5 s.
		Assert.Equal(0, MineManager.Instance.GetGem);
		Wait(1);
		Assert.Equal(1, MineManager.Instance.GetGem);
		Assert.Equal("1", Label("LABEL_GETGEM"));
		Assert.Equal("Max(12)", Label("LABEL_MAXGEM"));
		// Eleven more intervals reach the cap of 12, also stored under MineGem; message 210 is not
		// yet shown.
		Wait(20.1f * 11);
		Assert.Equal(12, MineManager.Instance.GetGem);
		Assert.Equal(12, PlayerPrefs.GetInt("MineGem"));
		Assert.DoesNotContain(Text(210), Messages);
		// 41 s more must add no gem and show message 210 exactly once.
		Wait(41);
		Assert.Equal(12, MineManager.Instance.GetGem);
		Assert.Single(Messages, Text(210));
		Send("Mine_Script", "GetGem");
		// Payout gives gems 3 + 12 = 15 and potions 1 + 12 = 13, resets the stored count and stops
		// the mine and its Work flag.
		Assert.Equal(15, Data.gem);
		Assert.Equal(13, Data.player_potion);
		Assert.Equal(0, PlayerPrefs.GetInt("MineGem"));
		Assert.False(MineManager.Instance.Mine_Active);
		Assert.False(Find<Animator>("MinerAni").GetBool("Work"));
		// The cap is 11 at level 1 and 12 at level 2 in these tests; at level 90 the 100 gems
		// stored in PlayerPrefs are paid in full, 15 + 100 = 115.
		Save(d => d.UpgradeLv[2] = 90);
		PlayerPrefs.SetInt("MineGem", 100);
		Load("10_Mine");
		Wait(1);
		Send("Mine_Script", "GetGem");
		Assert.Equal(115, Data.gem);
		Send("Mine_Script", "tolobby");
		Assert.Equal("3_Lobby", Application.loadedLevelName);
	}

	[Fact]
	public void MineUpgradesCostGoldAndSpeedUpOrRaiseTheCap()
	{
		Save(d => { d.gold = 1000; d.UpgradeLv[3] = 2; });
		Load("10_Mine");
		Wait(1);
		Send("Mine_Script", "BTN_T_Change", 1);
		// With 1000 gold the speed step costs 700 and leaves a 54 s interval at level 3.
		Send("Mine_Shop", "upgrade_speed");
		Assert.Equal(300, Data.gold);
		Assert.Equal(3, Data.UpgradeLv[3]);
		Assert.Equal(54f, MineManager.Instance.GetInterval);
		Assert.Equal(Text(287), Messages[^1]);
		// The first cap step costs 100 and gives a cap of 11 at level 1; the second, with 200 gold
		// left, must change neither gold nor level.
		Send("Mine_Shop", "upgrade_max");
		Assert.Equal(200, Data.gold);
		Assert.Equal(11, MineManager.Instance.MaxGetGem);
		Send("Mine_Shop", "upgrade_max");
		Assert.Equal(200, Data.gold);
		Assert.Equal(1, Data.UpgradeLv[2]);
		Assert.Equal("LV.1", Label("Label_MaxLv"));
	}
}
