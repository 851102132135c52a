/*
 * Shows rarity on five star sprites: all reset to empty, then the first starnum filled.
 */
using UnityEngine;

public class SetGradeStar : MonoBehaviour 
{	
	public UISprite[] Sprite_Star;
	
	
	public void SetStar(int starnum)
	{
		for(int i = 0;i<5;i++)
		{
			Sprite_Star[i].spriteName = "star_empty";
		}
		for(int i = 0;i<starnum;i++)
		{
			Sprite_Star[i].spriteName = "star_full";
		}
	}
}
