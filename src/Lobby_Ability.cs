/*
 * Shows the player's level, HP, damage, defense and attack speed from saved game data, once at
 * Start. Needs at least five labels and does not update later.
 */
using UnityEngine;

public class Lobby_Ability : MonoBehaviour {

	public UILabel[] Label_Ability;

	// Use this for initialization
	void Start () {
	
		CalAbility ();
	}
	
	void CalAbility () {
		
		int player_level = Singleton<DataManager>.Instance.gameData.playerLevel;
		int player_hp = Singleton<DataManager>.Instance.gameData.player_Hp;
		int player_Damage = Singleton<DataManager>.Instance.gameData.player_Damage;
		int player_Defence = Singleton<DataManager>.Instance.gameData.player_Defense;
		float player_as = Singleton<DataManager>.Instance.gameData.player_Atspeed;
		
		Label_Ability[0].text = ""+player_level;
		Label_Ability[1].text = ""+player_hp;
		Label_Ability[2].text = ""+player_Damage;
		Label_Ability[3].text = ""+player_Defence;
		Label_Ability[4].text = ""+player_as;

	}
}
