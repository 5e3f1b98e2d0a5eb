// Stand-in for the Unibill billing plug-in, which can't be had here: nothing is bought. A purchase
// is reported as one Debug.Log line and completes nothing; only a test may set a purchase count.
using System.Collections.Generic;
using UnityEngine;

public static class Unibiller {
	public static readonly Dictionary<string, int> purchaseCounts = new Dictionary<string, int>();

	public static int GetPurchaseCount(string purchasableId) {
		int count;
		return purchaseCounts.TryGetValue(purchasableId, out count) ? count : 0;
	}

	public static void initiatePurchase(string purchasableId, string developerPayload) {
		Debug.Log("Purchase of " + purchasableId + " started; the store answers unpaid");
	}
}
