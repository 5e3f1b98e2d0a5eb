/*
 * Opens the rating page for the saved platform, marks the game as rated so RateMeManager stops
 * prompting, and switches from CurrentPanel to OnPanel.
 */
using UnityEngine;

public class RateYesButton : MonoBehaviour {

	private int platformId;
	public GameObject CurrentPanel;
	public GameObject OnPanel;
	
	void Start() {
		// With no saved platform, the Android page is used; an unknown id opens nothing but is
		// still marked as rated.
		platformId = PlayerPrefs.GetInt(GameData.PREFS_CUR_PLATFORM, GameData.PLATFORM_ANDROID);
	}
	
	void OnClick() {
		if (platformId==GameData.PLATFORM_ANDROID) {
			Application.OpenURL(GameData.androidRatingURL);
		} else if (platformId==GameData.PLATFORM_IOS) {
			Application.OpenURL(GameData.iOSRatingURL);
		} else if (platformId==GameData.PLATFORM_WP8) {
			Application.OpenURL(GameData.wp8RatingURL);
		}
		
		PlayerPrefs.SetInt(GameData.PREFS_IS_RATED, 1);
		
		CurrentPanel.SetActive(false);
		OnPanel.SetActive(true);
	}
}
