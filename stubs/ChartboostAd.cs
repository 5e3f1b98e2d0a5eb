// Stand-in for the Chartboost ad plug-in, which can't be had here: the call is reported as one
// Debug.Log line; no ad is shown.
using UnityEngine;

public class ChartboostAd {
	static readonly ChartboostAd instance = new ChartboostAd();

	public static ChartboostAd Instance() {
		return instance;
	}

	public void LoadInterstitialAd() {
		Debug.Log("Chartboost interstitial");
	}
}
