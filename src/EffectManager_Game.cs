using UnityEngine;

/// <summary>
/// Battle effects: hit and potion effects, skill projectiles by skill id, weapon-skill
/// projectiles by WS_SKILLNUM, and skill sounds.
/// </summary>
public class EffectManager_Game : MonoBehaviour
{
	public static EffectManager_Game instance;

	/// <summary>
	/// 0 enemy hit, 3 player hit, 4 potion, 8 weapon skill.
	/// </summary>
	public GameObject[] Effectob;
	public GameObject[] Skillob;
	public GameObject[] S_Skillob;

	public AudioClip[] SFX;
	public AudioSource Audio_Effect;

	void Awake()
	{
		instance = this;
	}

	public void PlaySFX(int sfxnum)
	{
		if (PlayerPrefs.GetInt("effectoff") == 1)
		{
			return;
		}
		Audio_Effect.PlayOneShot(SFX[sfxnum]);
	}
}
