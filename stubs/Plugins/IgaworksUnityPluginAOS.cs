// Stand-in for the IGAWorks plugin: analytics sessions, the user id and first-time experiences
// are recorded; the Adpopcorn offerwall keeps a reward balance that starts at 0 (only a test may
// credit it) and pays it out through rewardEvent when the offerwall is opened.
using System;
using UnityEngine;

namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public static void InitPlugin()
		{
		}

		public static class Common
		{
			public static bool sessionStarted;
			public static string userId;

			static Common()
			{
				Engine.WorldReset += () => { sessionStarted = false; userId = null; };
			}

			public static void startSession()
			{
				sessionStarted = true;
				Debug.Log("IGAWorks: session started");
			}

			public static void endSession()
			{
				sessionStarted = false;
				Debug.Log("IGAWorks: session ended");
			}

			public static void setUserId(string id)
			{
				userId = id;
				Debug.Log("IGAWorks: user " + id);
			}
		}

		public static class Adbrix
		{
			public static string experience;

			static Adbrix()
			{
				Engine.WorldReset += () => { experience = null; };
			}

			public static void firstTimeExperience(string name)
			{
				experience = name;
				Debug.Log("IGAWorks: first-time experience " + name);
			}
		}

		public static class Adpopcorn
		{
			public static event Action<int> rewardEvent;

			static int reward;

			static Adpopcorn()
			{
				Engine.WorldReset += () => { reward = 0; rewardEvent = null; };
			}

			/// <summary>Only the tests reach this: offers completed on the offerwall.</summary>
			internal static void Credit(int amount)
			{
				reward += amount;
			}

			public static void openOfferwall()
			{
				Debug.Log("Adpopcorn: offerwall shown");
				int paid = reward;
				reward = 0;
				if (paid > 0) Engine.Later(() => { if (rewardEvent != null) rewardEvent(paid); });
			}
		}
	}
}
