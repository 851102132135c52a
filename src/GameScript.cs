using UnityEngine;

/// <summary>
/// Battle state. Game_State is 0 while playing; PlayerMoveScript sets 8 when the player dies and
/// 9 when the game is over, and then, or when the battle is left earlier, the run's scrolls and the
/// potions left go back to the save.
/// </summary>
public class GameScript : MonoBehaviour
{
	public static GameScript instance;

	public static int Game_State;

	/// <summary>
	/// Scrolls picked up this run, by grade: normal, magic, rare, unique, legend.
	/// </summary>
	public int[] GET_SCROLL = new int[5];

	bool Rewarded;
	bool Rewarded_3x;

	void Awake()
	{
		instance = this;
		Game_State = 0;
	}

	void Start()
	{
		// A boss raid spends its ticket when the battle starts.
		if (PlayerPrefs.GetInt("Mode") == 1)
		{
			DataStream_DALTERIO.instance.Now_Ticket_BR--;
			DataStream_DALTERIO.instance.Save_Data_Time_Ticket();
		}
	}

	void Update()
	{
		if (Game_State == 9) HandBack();
	}

	/// <summary>
	/// Leaving the battle before its end hands back too, and the 2x speed ends with the battle.
	/// </summary>
	void OnDisable()
	{
		HandBack();
		Time.timeScale = 1f;
	}

	void HandBack()
	{
		if (Rewarded) return;
		Rewarded = true;
		Singleton<DataManager>.Instance.LoadData();
		AddScroll(1);
		Singleton<DataManager>.Instance.gameData.player_potion = PlayerMoveScript.instance.POTION;
		Singleton<DataManager>.Instance.SaveData();
	}

	/// <summary>
	/// The ad reward: the run's scrolls are given twice more, so three times in all.
	/// </summary>
	public void reward3x_end()
	{
		if (Rewarded && !Rewarded_3x)
		{
			Rewarded_3x = true;
			AddScroll(2);
			Singleton<DataManager>.Instance.SaveData();
			EffectManager.instance.AudioPlay(1);
		}
	}

	void AddScroll(int times)
	{
		GameData gameData = Singleton<DataManager>.Instance.gameData;
		gameData.Scroll_Normal += GET_SCROLL[0] * times;
		gameData.Scroll_Magic += GET_SCROLL[1] * times;
		gameData.Scroll_Rare += GET_SCROLL[2] * times;
		gameData.Scroll_Unique += GET_SCROLL[3] * times;
		gameData.Scroll_Legend += GET_SCROLL[4] * times;
	}
}
