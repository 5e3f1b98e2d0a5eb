/*
 * Plays a video ad through VungleAd when the button is clicked.
 */
using UnityEngine;

public class WatchVideo : MonoBehaviour {

	void OnClick() {
		VungleAd.Instance().PlayAd();
	}
}
