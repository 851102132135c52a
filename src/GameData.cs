/// <summary>
/// The player's save, kept as JSON by DataManager. A new save owns hero 0 and pet 0.
/// </summary>
public class GameData
{
	public int gold;
	public int gem;
	public int s_key;
	public int g_key;
	public int coin_boss;
	public int player_potion;

	public int playerLevel = 1;
	public int playerExp;
	public int player_Hp;
	public int player_Damage;
	public int player_Defense;
	public float player_Atspeed;

	// Artifact bag (60 slots) and the three equipped artifacts.
	public int[] Artifact_Index = new int[60];
	public int[] Artifact_Lv = new int[60];
	public bool[] Artipact_Bag_Lock = new bool[60];
	public int[] Artifact_Inven = new int[3];
	public int[] Artifact_Inven_Lv = new int[3];
	public bool[] Artipact_Equip_Lock = new bool[3];
	public bool[] Artifact_Book = new bool[DataTableManager.Instance.refArtifact.Length];

	// Weapon inventory (60 slots); slot 0 is the equipped weapon.
	public int[] Sword_Index = new int[60];
	public int[] Sword_Plus = new int[60];
	public bool[] Sword_Lock = new bool[60];
	public bool[] Weapon_Book = new bool[DataTableManager.Instance.refWeapon.Length];

	public bool[] Skill_Have = new bool[29];
	public int[] Selected_Skill = new int[3];
	public bool[] CharHave = new bool[9] { true, false, false, false, false, false, false, false, false };
	public bool[] Pet_Have = new bool[5] { true, false, false, false, false };
	public int Selected_Pet;

	public int[] INAPP = new int[9];
	public bool GET_VIP_ITEM;

	public int[] Upgrade_Ability_Lv = new int[23];
	public int[] UpgradeLv = new int[4];
	public int[] AmmoLv = new int[8];

	public int ClearStage;
	public int[] eventClear = new int[3];
	public int Ticket_BossRaid;

	public int Scroll_Normal;
	public int Scroll_Magic;
	public int Scroll_Rare;
	public int Scroll_Unique;
	public int Scroll_Legend;
}
