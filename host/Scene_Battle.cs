using UnityEngine;

public static partial class Scenes
{
	public static void Battle()
	{
		Kit.FillAll();
	}
}
