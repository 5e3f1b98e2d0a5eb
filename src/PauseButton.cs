/*
 * Pauses play by setting timeScale to 0, pauses any Everyplay recording, and swaps the game panel
 * for the pause panel; ResumeButton undoes each step.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

	public GameObject PanelPause;
	public GameObject PanelGame;
	
	void OnClick() {
		Time.timeScale = 0;
		
		//Record paused
		if(Everyplay.IsRecordingSupported ()) {
			Everyplay.PauseRecording();
		}
		
		PanelPause.SetActive(true);
		PanelGame.SetActive(false);
	}
}
