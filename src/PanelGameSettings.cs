/*
 * Each time the panel is enabled, it reloads the saved gem total, or DEF_GEMS if none is saved,
 * into labelGems.
 */
using UnityEngine;

public class PanelGameSettings : MonoBehaviour {

	public UILabel labelGems;
	
	private int totGems;
	
	void OnEnable() {
		totGems = PlayerPrefs.GetInt(GameData.PREFS_TOT_GEMS, GameData.DEF_GEMS);
		labelGems.text = totGems.ToString();
	}
}
