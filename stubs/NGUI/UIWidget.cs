// Stand-in for NGUI's widgets: UIWidget (color, alpha), UILabel (text, font) and UISprite (sprite
// name, fill). Nothing is drawn; the host prints what they hold.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Font trueTypeFont;
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}
