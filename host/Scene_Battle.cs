/*
 * Builds the battle scene: the game and effect managers, the player with nine hero skins, a health
 * bar and attack points, and the HUD with four skill slots. Every projectile and buff is a prefab
 * made by SkillPrefab or Bullet. Skill prefabs are indexed by skill id in Skillob, and
 * weapon-skill shots by slot in S_Skillob.
 */
using UnityEngine;

public static partial class Scenes
{
	public static void Battle()
	{
		Managers();
		Kit.Add<GameScript>("GameScript");
		EffectManager_Game effects = Kit.Add<EffectManager_Game>("EffectManager_Game");
		// The AudioSource goes on the manager's own object; if the field were left null, FillAll
		// would add a separate child carrying a blank one.
		effects.Audio_Effect = effects.gameObject.AddComponent<AudioSource>();
		effects.SFX = new AudioClip[4];
		effects.Effectob = new GameObject[9];
		for (int i = 0; i < 9; i++) effects.Effectob[i] = Kit.Prefab<Transform>("Effectob_" + i).gameObject;
		effects.Skillob = new GameObject[29];
		// There is one prefab per skill id from 0 to 28, so Skillob[id] matches the id exactly.
		for (int id = 0; id < 29; id++) effects.Skillob[id] = SkillPrefab(id);
		effects.S_Skillob = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// The five weapon-skill shots fly faster (8) and live shorter (1 s) than skill shots,
			// and add no damage.
			SkillOb shot = Bullet("S_Skillob_" + i, 8f, 1f, 0f);
			shot.WeaponSkill = true;
			effects.S_Skillob[i] = shot.gameObject;
		}

		PlayerMoveScript player = Kit.Add<PlayerMoveScript>("PlayerMoveScript");
		player.tag = "Player";
		player.gameObject.AddComponent<AudioSource>();
		player.gameObject.AddComponent<Rigidbody2D>();
		player.gameObject.AddComponent<Collider2D>();
		player.PlayerOb = Kit.Ob("PlayerOb", player);
		player.PlayerSkin = new GameObject[9];
		// Nine skins, one per hero, each an Animator under PlayerOb.
		for (int i = 0; i < 9; i++) player.PlayerSkin[i] = Kit.Add<Animator>("PlayerSkin_" + i, player.PlayerOb.transform).gameObject;
		player.Bimpos = Kit.Ob("Bimpos", player.PlayerOb.transform);
		player.EfPOS = Kit.Ob("EfPOS", player.PlayerOb.transform);
		player.AttackTrigger = Kit.Ob("AttackTrigger", player.PlayerOb.transform);
		Kit.Ob("Player_Skill_Pos", player);
		Kit.Add<Player_Item>("Player_Item", player).gameObject.AddComponent<Collider2D>();
		player.Hpbar_P = Kit.Ob("Hpbar_P", player);
		player.Hpbar = Kit.Ob("Hpbar", player.Hpbar_P.transform);
		player.Bimob = Bullet("Bimob", 10f, 1f, 0f).gameObject;
		player.Efob = Kit.Prefab<Transform>("Efob").gameObject;
		player.Cam_Ani = Kit.Add<Animator>("Cam_Ani");

		GameObject hud = Kit.Ob("UI_GAME");
		player.SkillSprite = Kit.Adds<UISprite>("SkillSprite", 4, hud.transform);
		player.SkillSprite_Gray = Kit.Adds<UISprite>("SkillSprite_Gray", 4, hud.transform);
		player.SkillEFOb = Kit.Obs("SkillEFOb", 4, hud.transform);
		TipText tip = Kit.Add<TipText>("TipText", hud.transform);
		tip.Label_TipText = tip.gameObject.AddComponent<UILabel>();
		tip.TipTextNumber = 10;
		Kit.Add<Button_ToScene>("BTN_TOLOBBY", hud.transform).NEXTSCENE = "3_Lobby";

		Kit.Add<BGM_SET>("BGM_SET").STATE_BGM_ = BGM_SET.State_BGM.TOGAME;
		Kit.Add<Hide_Banner>("Hide_Banner");
		Kit.Add<ToBackBtn>("ToBackBtn").BackScene = "3_Lobby";
		Kit.FillAll();
	}

	/// <summary>
	/// The projectile or buff of one skill id, as DataBaseScript.PlayerSkillText describes it:
	/// 14, 19 and 20 heal, 22 makes the hero invincible for 3 s, the rest hit for +N% damage.
	/// </summary>
	static GameObject SkillPrefab(int id)
	{
		// Only ids 14, 19 and 20 get a heal value (20, 35 and 40). Every other id keeps 0 and,
		// apart from 22, falls through to a bullet.
		int heal = id == 14 ? 20 : id == 19 ? 35 : id == 20 ? 40 : 0;
		if (heal > 0 || id == 22)
		{
			SkillOb_Etc buff = Kit.Prefab<SkillOb_Etc>("Skillob_" + id);
			buff.This_Skill_type = heal > 0 ? SkillOb_Etc.SKILL_TYPE.HEAL : SkillOb_Etc.SKILL_TYPE.UNDEAD;
			buff.Skill_Value = heal;
			buff.DesTime = heal > 0 ? 1f : 3f;
			if (heal == 0) buff.gameObject.AddComponent<SFX_Skill>().SFXNUM = 3;
			return buff.gameObject;
		}
		// There is one entry per id from 0 to 28; the heal and buff ids read 0 but never reach
		// this line. Id 24 gives 600 / 100 = 6 added damage.
		int[] percent = { 0, 200, 220, 150, 250, 400, 300, 220, 300, 0, 100, 150, 200, 150, 0, 100, 300, 0, 0, 0, 0, 500, 0, 250, 600, 0, 210, 500, 210 };
		SkillOb shot = Bullet("Skillob_" + id, 6f, 1.5f, percent[id] / 100f);
		if (id == 13 || id == 23) shot.BC = SkillOb.BulletCase.KNOCKBACK;
		// Knockback shots (ids 13 and 23) play sound 2 and all other skill shots play sound 0; the
		// invincibility buff above uses sound 3.
		shot.gameObject.AddComponent<SFX_Skill>().SFXNUM = shot.BC == SkillOb.BulletCase.KNOCKBACK ? 2 : 0;
		return shot.gameObject;
	}

	static SkillOb Bullet(string name, float speed, float life, float added)
	{
		SkillOb shot = Kit.Prefab<SkillOb>(name);
		shot.gameObject.AddComponent<Collider2D>();
		shot.Speed = speed;
		shot.DesTime = life;
		shot.AddedDamage = added;
		return shot;
	}
}
