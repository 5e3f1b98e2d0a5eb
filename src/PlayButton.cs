/*
 * This is the menu play button: it shows the banner ad on start, sends first-time players to
 * FirstTimeLevelName and everyone else to LevelName, and opens the exit panel on Escape.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {
	
	public GameObject PanelGame;
	public GameObject PanelExit;
	public GameObject PanelRate;

	public string LevelName;
	public string FirstTimeLevelName;
	
	void Start() {
		AdmobAd.Instance().EnableAd();
		AdmobAd.Instance().ShowBannerAd();
		AdmobAd.Instance().RefreshBannerAd();
	}

	void OnClick() {
		// PREFS_IS_FIRST_TIME stays 0 until GotItButton finishes the tutorial and writes 1.
		int isFirstTime = PlayerPrefs.GetInt(GameData.PREFS_IS_FIRST_TIME, 0);
		if (isFirstTime==0) {
			MadLevelManager.MadLevel.LoadLevelByName(FirstTimeLevelName);
		} else {
			MadLevelManager.MadLevel.LoadLevelByName(LevelName);
		}
	}
	
	void Update() {
		// Escape, which is also the Android back key, is ignored while the rating panel is open.
		if (Input.GetKey(KeyCode.Escape) && !PanelRate.activeSelf) {
			PanelGame.SetActive(false);
			PanelExit.SetActive(true);
		}
	}
}
