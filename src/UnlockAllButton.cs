/*
 * Starts the store purchase of the unlock-all product through Unibiller when the button is
 * clicked.
 */
using UnityEngine;

public class UnlockAllButton : MonoBehaviour {

	void OnClick() {
		Unibiller.initiatePurchase("iap_unlock_all", string.Empty);
	}
}
