/*
 * Cycles the view through four camera objects, one per click, so that exactly one is active and
 * the other three are off.
 */
using UnityEngine;

public class CarCamChangeButton : MonoBehaviour {
	
	public GameObject[] cams;
	private int camIndex = 0;
	
	void OnClick() {
		// camIndex starts at 0, so the first click shows cams[1], and after cams[3] it wraps back
		// to cams[0]; cams must hold at least four entries.
		camIndex++;
		if (camIndex>3) {
			camIndex = 0;
		}
		
		if (camIndex==0) {
			cams[0].SetActive(true);
			cams[1].SetActive(false);
			cams[2].SetActive(false);
			cams[3].SetActive(false);
		} else if (camIndex==1) {
			cams[0].SetActive(false);
			cams[1].SetActive(true);
			cams[2].SetActive(false);
			cams[3].SetActive(false);
		} else if (camIndex==2) {
			cams[0].SetActive(false);
			cams[1].SetActive(false);
			cams[2].SetActive(true);
			cams[3].SetActive(false);
		} else if (camIndex==3) {
			cams[0].SetActive(false);
			cams[1].SetActive(false);
			cams[2].SetActive(false);
			cams[3].SetActive(true);
		}
	}
}
