using UnityEngine;
using JsonFx.Json;

/// <summary>
/// Holds gameData and keeps it as JSON in one PlayerPrefs key; the cloud copy is the Play Games
/// snapshot "UD_DALTERIO".
/// </summary>
public class DataManager : Singleton<DataManager>
{
	const string SAVE_KEY = "GAMEDATA";
	const string SNAPSHOT_NAME = "UD_DALTERIO";

	public GameData gameData;

	void Awake()
	{
		LoadData();
	}

	/// <summary>
	/// A first run has no save yet, so a new one is made and stored.
	/// </summary>
	public void LoadData()
	{
		string json = PlayerPrefs.GetString(SAVE_KEY);
		if (json == string.Empty)
		{
			gameData = new GameData();
			SaveData();
		}
		else
		{
			gameData = JsonReader.Deserialize<GameData>(json);
		}
	}

	public void SaveData()
	{
		PlayerPrefs.SetString(SAVE_KEY, JsonWriter.Serialize(gameData));
	}

	public void SaveData_Cloud()
	{
		Prime31.PlayGameServices.saveSnapshot(SNAPSHOT_NAME, JsonWriter.Serialize(gameData));
	}

	public void LoadData_Cloud(string getdata_)
	{
		gameData = JsonReader.Deserialize<GameData>(getdata_);
		// The ticket count lives in DataStream_DALTERIO between its saves.
		DataStream_DALTERIO.instance.Now_Ticket_BR = gameData.Ticket_BossRaid;
		SaveData();
	}
}
