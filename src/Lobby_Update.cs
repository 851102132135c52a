/*
 * On lobby start, gives a save without a first skill the selected character's three default
 * skills.
 */
using UnityEngine;

public class Lobby_Update : MonoBehaviour {

	void Start () 
	{
		Check_First_Skill();
	}
	
	void Update () 
	{
	
	}

	void Check_First_Skill()
	{
		// Skill_Have[0] is set before saving, so this runs once; PlayerCharacterSkillGet must
		// return at least three ids.
		if(Singleton<DataManager>.Instance.gameData.Skill_Have[0] == false)
		{
			Singleton<DataManager>.Instance.gameData.Skill_Have[0]	= true;
			int SELECTED_Char	= PlayerPrefs.GetInt("Character");
			int[] GetSkill_	= DataBaseScript.instance.PlayerCharacterSkillGet(SELECTED_Char);
			Singleton<DataManager>.Instance.gameData.Selected_Skill[0]	= GetSkill_[0];
			Singleton<DataManager>.Instance.gameData.Selected_Skill[1]	= GetSkill_[1];
			Singleton<DataManager>.Instance.gameData.Selected_Skill[2]	= GetSkill_[2];
			Singleton<DataManager>.Instance.SaveData();
		}
	}

}
