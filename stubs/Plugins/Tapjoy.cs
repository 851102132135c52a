// Stand-in for Prime31's Tapjoy plugin: placements become available once requested, and a
// currency balance starts at 0 (only a test may credit it); getCurrencyBalance answers on the
// next frame through currencyBalanceEvent.
using System;
using UnityEngine;

namespace Prime31
{
	public static class Tapjoy
	{
		public static event Action<int> currencyBalanceEvent;

		static int balance;
		static string requestedPlacement;

		static Tapjoy()
		{
			Engine.WorldReset += () => { balance = 0; requestedPlacement = null; currencyBalanceEvent = null; };
		}

		/// <summary>Only the tests reach this: offers completed on the offerwall.</summary>
		internal static void Credit(int amount)
		{
			balance += amount;
		}

		public static void init(string sdkKey, bool debug)
		{
		}

		public static void requestPlacement(string placement)
		{
			requestedPlacement = placement;
		}

		public static bool isPlacementContentAvailable(string placement)
		{
			return requestedPlacement == placement;
		}

		public static void showPlacementContent(string placement)
		{
			Debug.Log("Tapjoy: offerwall " + placement + " shown");
		}

		public static void getCurrencyBalance()
		{
			int answer = balance;
			Engine.Later(() => { if (currencyBalanceEvent != null) currencyBalanceEvent(answer); });
		}

		public static void spendCurrency(int amount)
		{
			balance -= amount;
		}
	}
}
