/*
 * Shows the icon and "+level" for each equipped artifact slot. Label_Artifact_Lv must be at least
 * as long as Sprite_Artifact.
 */
using UnityEngine;

public class PlayerArtifact : MonoBehaviour {

	public UISprite[] Sprite_Artifact;
	public UILabel[] Label_Artifact_Lv;

	void Start () 
	{
		SetUI_Artifact();
	}

	public void SetUI_Artifact()
	{
		for (int a = 0; a < Sprite_Artifact.Length; a++) {
			Sprite_Artifact[a].spriteName = "AR"+Singleton<DataManager>.Instance.gameData.Artifact_Inven[a];
			Label_Artifact_Lv[a].text = "+"+Singleton<DataManager>.Instance.gameData.Artifact_Inven_Lv[a];
			// Id 0 marks an empty slot, so its level label is cleared.
			if(Singleton<DataManager>.Instance.gameData.Artifact_Inven[a]==0){
				Label_Artifact_Lv[a].text = "";
			}
		}
	}
}
