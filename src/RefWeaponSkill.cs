using UnityEngine;

/// <summary>
/// One row of the weapon-skill table (Resources/WeaponSkill.csv), indexed by RefWeapon.ITME_TYPE.
/// Rows 0 and 1 are no skill.
/// </summary>
public class RefWeaponSkill
{
	// Index into EffectManager_Game.S_Skillob.
	public int WS_SKILLNUM;
	// Chance to cast on an attack, in percent.
	public int WS_PERSENT;
	// Damage of the cast, in percent of the player's damage.
	public int WS_DAMAGE;
	// Language id of the skill's name.
	public int WS_CSV;
}
