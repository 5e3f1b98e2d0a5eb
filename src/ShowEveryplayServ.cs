/*
 * Hides itself if Everyplay recording is unsupported; otherwise a click opens the Everyplay main
 * screen.
 */
using UnityEngine;

public class ShowEveryplayServ : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(!Everyplay.IsRecordingSupported ()) {
			gameObject.SetActive (false);
		}
	}
	
	void OnClick() {
		if(Everyplay.IsRecordingSupported ()) {
			Everyplay.Show ();
		}
	}
}
