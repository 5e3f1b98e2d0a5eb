/*
 * Hides itself when Everyplay recording is unsupported or no network is reachable; otherwise a
 * click opens the Everyplay sharing dialog.
 */
using UnityEngine;

public class ShareReplayButton : MonoBehaviour {

	void Start () {
		bool isConnected;
		// Mobile data and local network both count as connected; NotReachable falls through to the
		// default case.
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
			Everyplay.ShowSharingModal ();
		}
	}
}
