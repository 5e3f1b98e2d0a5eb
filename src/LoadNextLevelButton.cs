/*
 * Loads the LevelSelect scene through MadLevel when the button is clicked.
 */
using UnityEngine;

public class LoadNextLevelButton : MonoBehaviour {
	
	void OnClick() {
		MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
	}
}
