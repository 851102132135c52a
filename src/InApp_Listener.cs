using UnityEngine;

/// <summary>
/// Billing receiver on Shop_Script.SEND_ANDROID_LISTENSER: keeps the product ids the shop sends
/// and hands a paid purchase of id i to Shop_Script.BuySuccess(i).
/// </summary>
public class InApp_Listener : MonoBehaviour
{
	string[] INAPP_STRING = new string[0];

	void OnEnable()
	{
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	void OnDisable()
	{
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
	}

	void GETSTRING_INAPP(string[] getstring)
	{
		INAPP_STRING = getstring;
	}

	void purchaseSucceeded(string sku)
	{
		int itemnum = System.Array.IndexOf(INAPP_STRING, sku);
		if (itemnum >= 0)
		{
			Shop_Script.instance.BuySuccess(itemnum);
		}
	}
}
