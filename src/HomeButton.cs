/*
 * Loads the scene named in LevelName through MadLevel when the button is clicked.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour {

	public string LevelName;
	void OnClick() {
		MadLevelManager.MadLevel.LoadLevelByName(LevelName);
	}
}
