using UnityEngine;

/// <summary>
/// Marks the first StarNum stars full after clearing all; StarNum beyond the array length throws.
/// </summary>
public class Star_Set_In_Select : MonoBehaviour {
	public UISprite[] Sprite_Star;
	public void SetStar(int StarNum){
		for(int i=0;i< Sprite_Star.Length ; i++){
			Sprite_Star[i].spriteName = "star_empty";
		}
		for(int i=0;i<StarNum; i++){
			Sprite_Star[i].spriteName = "star_full";
		}
	}
}
