/*
 * Reloads the current level by name, which also lets GameLogic.Start reset its static state.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {

	void OnClick() {
		MadLevelManager.MadLevel.LoadLevelByName(MadLevelManager.MadLevel.currentLevelName);
	}
}
