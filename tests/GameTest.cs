using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, in a fresh world with its own PlayerPrefs, and
/// fails if the engine logged an error or an exception.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "gametest_" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
		Boot.Start();
	}

	public void Dispose()
	{
		string[] errors = Engine.Errors.ToArray();
		// The game closes: what it writes on its way out goes to this test's folder, not the next one's.
		Engine.Reset();
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
		Assert.Empty(errors);
	}

	protected static GameData Data
	{
		get { return DataManager.Instance.gameData; }
	}

	/// <summary>Changes the save as a earlier session would have left it.</summary>
	protected static void Save(Action<GameData> change)
	{
		change(Data);
		DataManager.Instance.SaveData();
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>What an NGUI button does: the message to that object, then one frame.</summary>
	protected static void Send(string target, string method, int? value = null)
	{
		string[] words = value == null ? new[] { "send", target, method } : new[] { "send", target, method, "" + value };
		Assert.Null(Program.Run(words));
	}

	protected static void Click(string target)
	{
		Assert.Null(Program.Run(new[] { "click", target }));
	}

	protected static void Wait(float seconds)
	{
		Engine.Run(seconds);
	}

	/// <summary>The text of the active label on the object of that name.</summary>
	protected static string Label(string name)
	{
		GameObject go = GameObject.Find(name);
		Assert.NotNull(go);
		return go.GetComponent<UILabel>().text;
	}

	protected static T Find<T>(string name) where T : Component
	{
		GameObject go = GameObject.Find(name);
		Assert.NotNull(go);
		return go.GetComponent<T>();
	}

	/// <summary>The system messages shown so far, oldest first.</summary>
	protected static string[] Messages
	{
		get { return Engine.Log.Where(l => l.StartsWith("System message: ")).Select(l => l.Substring(16)).ToArray(); }
	}

	protected static string Text(int id)
	{
		return DataTableManager.Instance.GetLanguageData(id);
	}
}
