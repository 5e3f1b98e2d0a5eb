/*
 * Enables AdMob ads, then shows and refreshes the banner when its object starts.
 */
using UnityEngine;

public class ShowAd : MonoBehaviour {

	void Start () {
		AdmobAd.Instance().EnableAd();
		AdmobAd.Instance().ShowBannerAd();
		AdmobAd.Instance().RefreshBannerAd();
	}
}
