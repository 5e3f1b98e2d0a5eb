// Stand-in for the AdMob ad plug-in, which can't be had here: each call is reported as one
// Debug.Log line; no ad is shown.
using UnityEngine;

public class AdmobAd {
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() {
		return instance;
	}

	public void EnableAd() {
		Debug.Log("AdMob ads enabled");
	}

	public void ShowBannerAd() {
		Debug.Log("AdMob banner shown");
	}

	public void RefreshBannerAd() {
		Debug.Log("AdMob banner refreshed");
	}

	public void LoadInterstitialAd() {
		Debug.Log("AdMob interstitial");
	}
}
