/*
 * At start, it dims the watch-video button when no video ad is cached, and dims the use-gems
 * button when the saved gem count is zero or less, by changing only their default alpha.
 */
using UnityEngine;

public class VideoMonitor : MonoBehaviour {

	public UIButton buttonUseGems;
	public UIButton buttonWatch;
	
	private int totGems;
	
	void Start () {
		if (!VungleAd.Instance().IsAdCached()) {
			// Alpha 0.1 marks the button as unavailable and 1 restores full opacity; the red,
			// green and blue values are kept.
			buttonWatch.defaultColor = new Color(buttonWatch.defaultColor.r, buttonWatch.defaultColor.g, buttonWatch.defaultColor.b, 0.1f);
		} else {
			buttonWatch.defaultColor = new Color(buttonWatch.defaultColor.r, buttonWatch.defaultColor.g, buttonWatch.defaultColor.b, 1f);
		}
		
		// With nothing saved, the count is DEF_GEMS, so the gems button is not dimmed on a fresh
		// install.
		totGems = PlayerPrefs.GetInt(GameData.PREFS_TOT_GEMS, GameData.DEF_GEMS);
		if (totGems<=0) {
			buttonUseGems.defaultColor = new Color(buttonUseGems.defaultColor.r, buttonUseGems.defaultColor.g, buttonUseGems.defaultColor.b, 0.1f);
		}
	}
}
