using UnityEngine;

/// <summary>
/// One UI font per language index 0..7.
/// </summary>
public class FontManager : Singleton<FontManager>
{
	public Font[] Font_UI = new Font[8];

	void Awake()
	{
		for (int i = 0; i < Font_UI.Length; i++)
		{
			Font_UI[i] = new Font("Font_UI_" + i);
		}
	}
}
