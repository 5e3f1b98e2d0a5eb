// Stand-in for the Vungle video ad plug-in, which can't be had here: no ad is cached unless a
// test says so, and playing is reported as one Debug.Log line.
using UnityEngine;

public class VungleAd {
	static readonly VungleAd instance = new VungleAd();
	public static bool adCached;

	public static VungleAd Instance() {
		return instance;
	}

	public bool IsAdCached() {
		return adCached;
	}

	public void PlayAd() {
		Debug.Log("Vungle video ad plays");
	}
}
