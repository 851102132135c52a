/*
 * Checks the hero and pet shop, the skill slots and the stage-select screen by loading each scene
 * after editing the save, sending the messages its buttons send and reading the save, PlayerPrefs
 * and the screens' public buttons and labels. Buying must spend gems and grant ownership only when
 * the price is covered, selecting must store the choice, and the stage screen must open
 * difficulties and stage groups from clear counts.
 */
using UnityEngine;
using Xunit;

public class HeroTests : GameTest
{
	static Character_Script Chars
	{
		get { return Character_Script.instance; }
	}

	[Fact]
	public void HeroBuyTakesGemsOwnsTheHeroAndGivesItsSkills()
	{
		Save(d => d.gem = 500);
		Load("6_Character");
		Send("Character_Script", "SetChar", 2);
		Assert.Equal("300", Label("Label_Price"));
		Send("Character_Script", "tobuy");
		// 500 - 300 leaves 200, and buying also grants and slots the hero's skills 3, 11 and 19
		// and shows message 291.
		Assert.Equal(200, Data.gem);
		Assert.True(Data.CharHave[2]);
		Assert.Equal(new[] { 3, 11, 19 }, Data.Selected_Skill);
		Assert.True(Data.Skill_Have[3] && Data.Skill_Have[11] && Data.Skill_Have[19]);
		Assert.Equal(Text(291), Messages[^1]);
		// Bought but not chosen shows the select button; Select stores hero 2 under Character.
		Assert.True(Chars.BTN_SELECT.activeSelf);
		Send("Character_Script", "Select");
		Assert.Equal(2, PlayerPrefs.GetInt("Character"));
		Assert.True(Chars.BTN_SELECTED.activeSelf);
	}

	[Fact]
	public void HeroBuyWithTooFewGemsChangesNothing()
	{
		// 299 is one short of hero 2's 300: gems, ownership, the default skills 1, 0, 0 and the
		// message count must all stay.
		Save(d => d.gem = 299);
		Load("6_Character");
		Send("Character_Script", "SetChar", 2);
		int shown = Messages.Length;
		Send("Character_Script", "tobuy");
		Assert.Equal(299, Data.gem);
		Assert.False(Data.CharHave[2]);
		Assert.Equal(new[] { 1, 0, 0 }, Data.Selected_Skill);
		Assert.Equal(shown, Messages.Length);
	}

	[Fact]
	public void HeroButtonsShowSelectedSelectOrBuyDimmedWhenShort()
	{
		// Hero 3 is owned and chosen, hero 0 counts as owned without buying, and 400 gems decide
		// which buy buttons dim.
		Save(d => { d.gem = 400; d.CharHave[3] = true; });
		PlayerPrefs.SetInt("Character", 3);
		Load("6_Character");
		for (int i = 0; i < 9; i++)
		{
			Send("Character_Script", "SetChar", i);
			bool owned = i == 0 || i == 3;
			Assert.Equal(i == 3, Chars.BTN_SELECTED.activeSelf);
			Assert.Equal(i == 0, Chars.BTN_SELECT.activeSelf);
			Assert.Equal(!owned, Chars.BTN_BUY.activeSelf);
			// Full alpha when the price is within 400 gems, 0.4 otherwise.
			Assert.Equal(Chars.Char_Price[i] <= 400 ? 1f : 0.4f, Chars.Spriet_Btn_Buy.alpha);
			Assert.Equal(!owned, Chars.Ob_Lockimg[i].activeSelf);
			Assert.Equal(i == 3, Chars.Ob_SelectLabel[i].activeSelf);
		}
		// Browsing all nine heroes must not change the chosen one.
		Assert.Equal(3, PlayerPrefs.GetInt("Character"));
	}

	[Fact]
	public void PetBuyTakesGemsAndSelectsThePet()
	{
		Save(d => d.gem = 250);
		Load("6_Character");
		Send("Character_Script", "Selectbot", 1);
		Click("BTN_Pet_1");
		Assert.Equal("200", Label("Label_Price_Soul"));
		Send("Character_Script", "tobuy_Soul");
		// Pet 1 costs 200, so 250 leaves 50, and buying selects it at once, unlike a hero.
		Assert.Equal(50, Data.gem);
		Assert.True(Data.Pet_Have[1]);
		Assert.Equal(1, Data.Selected_Pet);
		Assert.True(Chars.BTN_SELECTED_SOUL.activeSelf);
	}

	[Fact]
	public void PetWithTooFewGemsStaysLockedAndOwnedPetsSelect()
	{
		// With 99 gems pet 2's buy sprite dims to 0.35 and buying must leave gems, ownership and
		// its lock icon unchanged.
		Save(d => { d.gem = 99; d.Pet_Have[1] = true; d.Selected_Pet = 1; });
		Load("6_Character");
		Send("Character_Script", "Selectbot", 1);
		Click("BTN_Pet_2");
		Assert.StartsWith("HP +", Chars.Label_Soul_Infor.text);
		Assert.Equal(0.35f, Chars.Spriet_Btn_Buy_SOUL.alpha);
		Send("Character_Script", "tobuy_Soul");
		Assert.Equal(99, Data.gem);
		Assert.False(Data.Pet_Have[2]);
		Assert.True(GameObject.Find("BTN_Pet_2").GetComponent<BTN_Pet>().OB_LOCK.activeSelf);
		// Pet 0 is owned without buying but not selected, so it offers select.
		Click("BTN_Pet_0");
		Assert.True(Chars.BTN_SELECT_SOUL.activeSelf);
		Send("Character_Script", "Select_Soul");
		Assert.Equal(0, Data.Selected_Pet);
		Assert.True(Chars.BTN_SELECTED_SOUL.activeSelf);
	}

	[Fact]
	public void SkillPutIntoASlotSwapsWithTheSlotHoldingIt()
	{
		Save(d => { d.CharHave[2] = true; d.Selected_Skill = new[] { 3, 11, 19 }; });
		Load("6_Character");
		Send("Character_Script", "Selectbot", 2);
		Send("Skill_Script_hero", "SetSkill_Tap", 0);
		Send("Skill_Script_hero", "toright");
		Click("BTN_Skill_19");
		Assert.True(Skill_Script_hero.instance.BTN_SELECT.activeSelf);
		// Skill 19 sits in slot 2 and is put into slot 0, so the two swap, giving 19, 11, 3 rather
		// than a duplicate 19.
		Send("Skill_Script_hero", "Select_Skill");
		Assert.Equal(new[] { 19, 11, 3 }, Data.Selected_Skill);
		Assert.True(Skill_Script_hero.instance.BTN_SELECTED.activeSelf);
		Click("BTN_Skill_12");
		Assert.True(Skill_Script_hero.instance.BTN_LOCKED.activeSelf);
	}

	[Fact]
	public void StageStartSavesModeStageAndLoadsTheBattle()
	{
		Save(d => d.ClearStage = 30);
		Load("7_Select");
		Click("BTN_Select_Dun_2");
		// With 30 clears, stage 23 starts with Mode 0 and Stage 23 saved.
		Send("SelectMap_New", "tostart", 23);
		Assert.Equal(0, PlayerPrefs.GetInt("Mode"));
		Assert.Equal(23, PlayerPrefs.GetInt("Stage"));
		Assert.Equal("8_Loading_togame", Application.loadedLevelName);
	}

	[Fact]
	public void BossRaidWithoutATicketDoesNothing()
	{
		Load("7_Select");
		DataStream_DALTERIO.instance.Now_Ticket_BR = 0;
		DataStream_DALTERIO.instance.Stream_Time_Ticket_Br = 420;
		Send("SelectMap_New", "toboss_popup");
		// Without a ticket the screen stays on 7_Select and Mode stays 0.
		Send("SelectMap_New", "tostart_boss", 1);
		Assert.Equal("7_Select", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Mode"));
	}

	/// <summary>
	/// Rows: normal clears, hard clears, saved difficulty, expected difficulty and lock states;
	/// hell clears are fixed at 7. Hard opens at 220 normal clears and hell at 220 hard clears
	/// whatever the normal count (last row). Rows one and three fall back to 0 from a locked
	/// choice, and row five does too although hell shows open while hard is locked.
	/// </summary>
	[Theory]
	[InlineData(219, 0, 1, 0, true, true)]
	[InlineData(220, 0, 1, 1, false, true)]
	[InlineData(220, 219, 2, 0, false, true)]
	[InlineData(220, 220, 2, 2, false, false)]
	[InlineData(100, 220, 2, 0, true, false)]
	public void HardOpensAt220ClearsAndHellAt220HardClears(int clear, int hard, int saved, int diffi, bool hardLocked, bool hellLocked)
	{
		Save(d => { d.ClearStage = clear; d.eventClear[1] = hard; d.eventClear[2] = 7; });
		PlayerPrefs.SetInt("difficult", saved);
		Load("7_Select");
		SelectMap_New map = SelectMap_New.instance;
		Assert.Equal(diffi, map.Diffi);
		// MaxMap is the clear count of the chosen difficulty.
		Assert.Equal(new[] { clear, hard, 7 }[diffi], map.MaxMap);
		Assert.Equal(hardLocked, map.OB_LOCK_HARD.activeSelf);
		// Each lock icon and its collider are opposite: the collider is on when the icon is
		// hidden.
		Assert.Equal(!hardLocked, map.Collider_Lock_Hard.enabled);
		Assert.Equal(hellLocked, map.OB_LOCK_HELL.activeSelf);
		Assert.Equal(!hellLocked, map.Collider_Lock_Hell.enabled);
	}

	[Fact]
	public void StageGroupsOpenByClearsWithStarsAndTheCurrentGroupMarked()
	{
		// 25 clears with stage 23 last played: groups 0 to 2 show, 0 and 1 are fully cleared with
		// full stars, 2 is the current group with empty stars, 3 and 4 stay hidden.
		Save(d => d.ClearStage = 25);
		PlayerPrefs.SetInt("Stage", 23);
		Load("7_Select");
		for (int i = 0; i < 5; i++)
		{
			BTN_Select_Dun dun = Find<BTN_Select_Dun>("BTN_Select_Dun_" + i);
			Assert.Equal(i <= 2, dun.ThisOb.activeSelf);
			Assert.Equal(i == 2, dun.Ob_Magic.activeSelf);
			Assert.Equal(i < 2, dun.Flag_Allclear.activeSelf);
			if (i <= 2)
				foreach (UISprite star in dun.StarOb.GetComponent<Star_Set_In_Select>().Sprite_Star)
					Assert.Equal(i < 2 ? "star_full" : "star_empty", star.spriteName);
		}
		Assert.Equal(-800f, SelectMap_New.instance.OB_worldmap_Pos.transform.localPosition.y);
		// Clicking a hidden group must leave state 0; group 2 switches to state 1 and opens its
		// stage panel.
		Click("BTN_Select_Dun_3");
		Assert.Equal(0, SelectMap_New.instance.Selectmap_State);
		Click("BTN_Select_Dun_2");
		Assert.Equal(1, SelectMap_New.instance.Selectmap_State);
		Assert.True(SelectMap_New.instance.UI_STAGESELECT[2].activeSelf);
	}
}
