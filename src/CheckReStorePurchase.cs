/*
 * Sets the button image once at start: the restore image if the unlock-all product has been bought
 * at least once, otherwise the purchase image.
 */
using UnityEngine;

public class CheckReStorePurchase : MonoBehaviour {

	public UITexture textureContent;
	public Texture2D restoreTexture;
	public Texture2D purchaseTexture;
	
	void Start () {
		if (Unibiller.GetPurchaseCount("iap_unlock_all")>0) {
			textureContent.mainTexture = restoreTexture;
		} else {
			textureContent.mainTexture = purchaseTexture;
		}
	}
}
