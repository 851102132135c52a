/*
 * Component with only an empty public constructor; it adds no behaviour of its own.
 */
using UnityEngine;

public class Social_GameCenter : MonoBehaviour {
	public Social_GameCenter()
	{
		
	} 
}
