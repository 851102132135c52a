// Stand-in for UnityEngine.PlayerPrefs: the real store, kept as JSON in PlayerPrefs.json under
// Application.persistentDataPath (the GAME_DATA_DIR environment variable), so it survives a restart.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Store Data
		{
			get
			{
				if (store == null) Load();
				return store;
			}
		}

		internal static void Load()
		{
			store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
		}

		/// <summary>
		/// The file is rewritten after every Set call. Unity writes prefs to disk only on
		/// PlayerPrefs.Save or when the application quits.
		/// </summary>
		static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
		}

		public static int GetInt(string key)
		{
			int value;
			return Data.Ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Data.Ints[key] = value;
			Save();
		}

		public static float GetFloat(string key)
		{
			float value;
			return Data.Floats.TryGetValue(key, out value) ? value : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			Data.Floats[key] = value;
			Save();
		}

		public static string GetString(string key)
		{
			string value;
			return Data.Strings.TryGetValue(key, out value) ? value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Data.Strings[key] = value;
			Save();
		}
	}
}
