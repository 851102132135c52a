using UnityEngine;

/// <summary>
/// A gold or gem drop; once Player_Item turns the magnet on, it flies to the player.
/// </summary>
public class Gold_mag : MonoBehaviour
{
	public bool magnet;
	public float Speed = 10f;

	void Update()
	{
		if (magnet)
		{
			transform.position = Vector3.MoveTowards(transform.position, PlayerMoveScript.instance.transform.position, Speed * Time.deltaTime);
		}
	}
}
