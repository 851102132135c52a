// Stand-in for the GoogleIAB billing plugin. No store is reached: every purchase answers unpaid,
// unless a test's own call has made the next one paid; a paid purchase is reported on the next
// frame through purchaseSucceededEvent with the product id.
using System;
using UnityEngine;

public static class GoogleIAB
{
	public static event Action<string> purchaseSucceededEvent;

	static bool nextPurchasePaid;

	static GoogleIAB()
	{
		Engine.WorldReset += () => { nextPurchasePaid = false; purchaseSucceededEvent = null; };
	}

	/// <summary>Only the tests reach this: the next purchase is answered paid.</summary>
	internal static void PayNextPurchase()
	{
		nextPurchasePaid = true;
	}

	public static void init(string publicKey)
	{
	}

	public static void queryInventory(string[] skus)
	{
	}

	public static void purchaseProduct(string sku)
	{
		if (!nextPurchasePaid)
		{
			Debug.Log("Billing: purchase of " + sku + " not paid");
			return;
		}
		nextPurchasePaid = false;
		Engine.Later(() => { if (purchaseSucceededEvent != null) purchaseSucceededEvent(sku); });
	}
}
