/*
 * Undoes PauseButton: it sets timeScale back to 1, resumes any Everyplay recording and brings back
 * the game panel.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour {

	public GameObject PanelPause;
	public GameObject PanelGame;
	
	void OnClick() {
		Time.timeScale = 1;
		
		//Record resumed
		if(Everyplay.IsRecordingSupported ()) {
			Everyplay.ResumeRecording();
		}
		
		PanelGame.SetActive(true);
		PanelPause.SetActive(false);
	}
}
