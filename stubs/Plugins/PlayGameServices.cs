// Stand-in for Prime31's Play Games plugin. Signed out until authenticate(); unlocked
// achievements and submitted scores are kept, and printed when their screens are asked for;
// saved-game snapshots are files under Application.persistentDataPath/Snapshots, and their
// results come through the events on the next frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		public static event Action snapshotSavedEvent;
		public static event Action<string> snapshotLoadedEvent;
		public static event Action snapshotLoadFailedEvent;

		public static readonly HashSet<string> unlockedAchievements = new HashSet<string>();
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		static bool signedIn;

		static PlayGameServices()
		{
			Engine.WorldReset += () =>
			{
				signedIn = false;
				unlockedAchievements.Clear();
				scores.Clear();
				snapshotSavedEvent = null;
				snapshotLoadedEvent = null;
				snapshotLoadFailedEvent = null;
			};
		}

		static string SnapshotFile(string name)
		{
			return Path.Combine(Application.persistentDataPath, "Snapshots", name + ".json");
		}

		public static bool isSignedIn()
		{
			return signedIn;
		}

		public static void authenticate()
		{
			signedIn = true;
			Debug.Log("Play Games: signed in");
		}

		public static void showLeaderboards()
		{
			Debug.Log("Play Games: leaderboards shown: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}

		public static void showLeaderboard(string leaderboardId)
		{
			long score;
			Debug.Log("Play Games: leaderboard " + leaderboardId + " shown: " + (scores.TryGetValue(leaderboardId, out score) ? "" + score : "no score"));
		}

		public static void showAchievements()
		{
			Debug.Log("Play Games: achievements shown: " + string.Join(", ", unlockedAchievements));
		}

		public static void submitScore(string leaderboardId, long score)
		{
			scores[leaderboardId] = score;
		}

		/// <summary>
		/// The showsCompletionNotification argument is ignored here and nothing is shown; the
		/// achievement is only added to the set.
		/// </summary>
		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			unlockedAchievements.Add(achievementId);
		}

		/// <summary>
		/// Only the title is logged, and the count, add and delete arguments are ignored. The real
		/// plugin opens the Play Games saved-games list.
		/// </summary>
		public static void showSnapshotList(int maxSavedGamesToShow, string title, bool allowAddButton, bool allowDelete)
		{
			Debug.Log("Play Games: " + title);
		}

		public static void saveSnapshot(string name, string data)
		{
			if (!signedIn) return;
			Directory.CreateDirectory(Path.GetDirectoryName(SnapshotFile(name)));
			File.WriteAllText(SnapshotFile(name), data);
			Engine.Later(() => { if (snapshotSavedEvent != null) snapshotSavedEvent(); });
		}

		public static void loadSnapshot(string name)
		{
			string data = signedIn && File.Exists(SnapshotFile(name)) ? File.ReadAllText(SnapshotFile(name)) : null;
			Engine.Later(() =>
			{
				if (data != null && snapshotLoadedEvent != null) snapshotLoadedEvent(data);
				if (data == null && snapshotLoadFailedEvent != null) snapshotLoadFailedEvent();
			});
		}
	}
}
