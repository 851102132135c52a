using UnityEngine;

/// <summary>
/// Sound effects and on-screen messages for every scene, kept across scene loads.
/// </summary>
public class EffectManager : MonoBehaviour
{
	public static EffectManager instance;

	/// <summary>
	/// 0 click, 1 success, 2 error, 4 break.
	/// </summary>
	public AudioClip[] SFX;
	public AudioSource Audio_Effect;

	/// <summary>
	/// Message prefabs by message type; each carries Label_Message.
	/// </summary>
	public GameObject[] OB_SYSTEMMESSAGE;
	public GameObject OB_SYSTEMMESSAGE_GEM;
	public GameObject OB_SYSTEMMESSAGE_GOLD;
	public GameObject OB_SYSTEMMESSAGE_KEYGET;

	/// <summary>
	/// Damage text prefabs: 2 hit, 3 player hit, 4 heal, 7 critical hit.
	/// </summary>
	public GameObject[] OB_DAMAGETEXT;

	public float MessageTime = 2f;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void AudioPlay(int sfxnum)
	{
		if (PlayerPrefs.GetInt("effectoff") == 1)
		{
			return;
		}
		Audio_Effect.PlayOneShot(SFX[sfxnum]);
	}

	public void SystemMessage(string message, int type)
	{
		ShowMessage(OB_SYSTEMMESSAGE[type], message);
	}

	public void SystemMessage_gem(string message)
	{
		ShowMessage(OB_SYSTEMMESSAGE_GEM, message);
	}

	public void SystemMessage_gold(string message)
	{
		ShowMessage(OB_SYSTEMMESSAGE_GOLD, message);
	}

	public void SystemMessage_KeyGet(int s_key, int g_key)
	{
		GameObject messageob = Instantiate(OB_SYSTEMMESSAGE_KEYGET) as GameObject;
		messageob.SendMessage("SetLabelMessage", new int[] { s_key, g_key });
		Destroy(messageob, MessageTime);
	}

	void ShowMessage(GameObject prefab, string message)
	{
		Debug.Log("System message: " + message);
		GameObject messageob = Instantiate(prefab) as GameObject;
		messageob.SendMessage("SetLabelMessage", message);
		Destroy(messageob, MessageTime);
	}
}
