/*
 * Uses the same rule as ShareReplayButton and hides itself without recording support or a network;
 * a click plays back the most recent Everyplay recording.
 */
using UnityEngine;

public class ShowReplayButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		bool isConnected;
		// Carrier data and local network both count as connected; any other reachability value
		// hides the button.
		switch (Application.internetReachability) {
		case NetworkReachability.ReachableViaCarrierDataNetwork:
      		isConnected = true;
      		break;
   		case NetworkReachability.ReachableViaLocalAreaNetwork:
      		isConnected = true;
      		break;
   		default:
      		isConnected = false;
      		break;
		}

		if(!Everyplay.IsRecordingSupported () || !isConnected) {
			gameObject.SetActive (false);
		}
	}
	
	void OnClick() {
		if(Everyplay.IsRecordingSupported ()) {
			Everyplay.PlayLastRecording();
		}
	}
}
