using UnityEngine;

/// <summary>
/// One row of the weapon table (Resources/Weapon.csv). Row 0 is bare hands.
/// </summary>
public class RefWeapon
{
	public string ITEM_NAME;
	// Grade 1..5.
	public int ITEM_RARITY;
	// Row of the weapon-skill table; 0 and 1 mean no skill.
	public int ITME_TYPE;
	public int ITEM_DAMAGE;
	// Seconds between attacks, never 0: damage / ITEM_ATSPEED is the DPS.
	public float ITEM_ATSPEED;
}
