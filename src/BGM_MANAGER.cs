using UnityEngine;

/// <summary>
/// Background music kept across scenes: PlayerPrefs "bgm" picks the clip (0 lobby, 1 game) and
/// "bgmoff" 1 silences it.
/// </summary>
public class BGM_MANAGER : MonoBehaviour
{
	public static BGM_MANAGER instance;

	public AudioClip[] BGM;
	public AudioSource Audio_Bgm;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void SetBgm()
	{
		if (PlayerPrefs.GetInt("bgmoff") == 1)
		{
			Audio_Bgm.Stop();
			return;
		}
		Audio_Bgm.clip = BGM[PlayerPrefs.GetInt("bgm")];
		Audio_Bgm.Play();
	}
}
