using UnityEngine;

/// <summary>
/// One object of T, found in the scene or made on first use, kept across scene loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject ob = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(ob);
				instance = ob.AddComponent<T>();
			}
			return instance;
		}
	}
}
