using UnityEngine;

/// <summary>
/// Keeps the last note and shows it in the log.
/// </summary>
public class DebugManager : MonoBehaviour
{
	public static DebugManager instance;

	public string Message;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void GetData(string message)
	{
		Message = message;
		Debug.Log(message);
	}
}
