// Stand-in for Unity's static services: Application (level loads at the end of the frame, URLs
// and quit recorded), Time, Input (keys the host injects), Debug (into the engine's log), Random,
// Screen, SleepTimeout, QualitySettings, SystemInfo and GUI (immediate-mode GUI draws nothing).
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = string.Empty;

		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "unity-standin");
				return dir;
			}
		}

		public static void LoadLevel(string name)
		{
			Engine.RequestLevel(name);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("Open URL: " + url);
		}

		public static void Quit()
		{
			Engine.Print("Application quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("" + message);
		}

		public static void LogError(object message)
		{
			Engine.PrintError("Error: " + message);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : source.Next(min, max);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Desktop host"; }
		}
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return false;
		}

		public static void Label(Rect position, string text)
		{
		}
	}
}
