/*
 * Builds the player's stat labels from the base abilities and the artifact, soul and charm
 * bonuses. It also computes damage per second and, when enabled, displays it and submits it as
 * rank 4. The whole thing is recalculated on every enable.
 */
using UnityEngine;

public class PlayerAbility_Set : MonoBehaviour 
{

	public UILabel[] Label_Abilty;
	public bool Bool_Lobby;
	public bool Bool_Dps;
	public UILabel Label_Dps;

	void OnEnable () 
	{	
		CalAbilty();
	}

	public void CalAbilty(){
		float[] value_ability = DataBaseScript.instance.PlayerAbilityGet();
		float[] value_artipact = DataBaseScript.instance.DataGetArtipackMix();

		// Artifact bonuses are percentages of the base stat: damage 200 with a 15 artifact bonus
		// gives 30. Crit is taken as a flat value.
		int cal_arti_dmg = (int)((value_ability[3] * (value_artipact[2]) )/100);
		int cal_arti_hp = (int)((value_ability[2] * (value_artipact[0]))/100);
		int cal_arti_def = (int)((value_ability[4] * (value_artipact[1]))/100);
		int cal_arti_crit = (int)(value_artipact[6]);

		// Soul and charm bonuses use integer math on the truncated base: 7 percent of 200 gives
		// 14.
		int cal_soul_dmg = (DataBaseScript.instance.Get_Damage_Soul() * (int)value_ability[3])/100 ;
		int cal_soul_hp = (DataBaseScript.instance.Get_Hp_Soul() * (int)value_ability[2])/100 ;
		int cal_charm_dmg = (DataBaseScript.instance.GetData_Added_Dam_Charm() * (int)value_ability[3])/100 ;
		int cal_charm_hp = (DataBaseScript.instance.GetData_Added_Hp_Charm() * (int)value_ability[2])/100 ;
		int cal_charm_def = (DataBaseScript.instance.GetData_Added_Defense_Charm() * (int)value_ability[4])/100 ;

		// DPS is total damage divided by value_ability[5]: (200 + 30 + 14 + 6) / 1.25 = 200.
		int cal_dps = (int) ((value_ability[3] + cal_arti_dmg + cal_soul_dmg + cal_charm_dmg) / value_ability[5]);

		// Lobby mode shows the base in green, then the artifact bonus in orange, then the soul and
		// charm sum. The bracketed hex codes are NGUI colour tags.
		if (Bool_Lobby) {
			Label_Abilty[0].text = "[99ff00]"+(int)value_ability[0];
			Label_Abilty[1].text = "[99ff00]"+(int)value_ability[1];
			Label_Abilty[2].text = "[99ff00]"+(int)value_ability[2]+" + [FF9933]"+cal_arti_hp+" + "+(cal_soul_hp+cal_charm_hp);
			Label_Abilty[3].text = "[99ff00]"+(int)value_ability[3]+" + [FF9933]"+cal_arti_dmg+" + "+(cal_soul_dmg+cal_charm_dmg);
			Label_Abilty[4].text = "[99ff00]"+(int)value_ability[4]+" + [FF9933]"+cal_arti_def+" + "+ (cal_charm_def);
			Label_Abilty[5].text = "[99ff00]"+DataBaseScript.instance.Get_As_Change(value_ability[5]);
			Label_Abilty[6].text = "[99ff00]"+(int)value_ability[6] + " + [FF9933]"+ cal_arti_crit +"%";
		} else {
			Label_Abilty[0].text = "[99ff00]"+(int)value_ability[0];
			Label_Abilty[1].text = "[99ff00]"+(int)value_ability[1];
			Label_Abilty[2].text = "[99ff00]"+(int)value_ability[2];
			Label_Abilty[3].text = "[99ff00]"+(int)value_ability[3];
			Label_Abilty[4].text = "[99ff00]"+(int)value_ability[4];
			Label_Abilty[5].text = "[99ff00]"+DataBaseScript.instance.Get_As_Change(value_ability[5]);
			Label_Abilty[6].text = "[99ff00]"+(int)value_ability[6] + "%";
		}


		if (Bool_Dps) {
			Label_Dps.text = ""+cal_dps;
			SocialManager.instance.RankEnd(4,cal_dps);
		}
	}
}
