// Stand-in for NGUI's UICamera: with no pointer or controller, nothing is ever highlighted and
// the input scheme is touch.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ControlScheme
	{
		Mouse,
		Touch,
		Controller
	}

	public static ControlScheme currentScheme = ControlScheme.Touch;

	public static bool IsHighlighted(GameObject go)
	{
		return false;
	}
}
