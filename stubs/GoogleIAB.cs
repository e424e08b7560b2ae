// Billing stand-in for the GoogleIAB plugin: no store can be reached, so every purchase answers unpaid and
// stores nothing. Only the tests switch it to paid (Paid is set from test code alone).
using UnityEngine;

public static class GoogleIAB
{
	internal static bool Paid;

	public static void init(string publicKey) { Engine.Out("billing: init"); }

	public static void purchaseProduct(string sku)
	{
		Engine.Out("billing: purchase " + sku);
		if (!Paid)
		{
			Engine.Out("billing: " + sku + " not paid");
			return;
		}
		PlayerPrefs.SetString("productId", sku);
		PlayerPrefs.SetString("sendproductId", sku);
		PlayerPrefs.SetString("orderId", "order." + sku + "." + Time.frameCount);
	}
}
