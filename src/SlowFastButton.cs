/*
 * Swaps this button for its paired button and writes val into the static
 * CarControllerV2.speedMode.
 */
using UnityEngine;

public class SlowFastButton : MonoBehaviour {
	
	public GameObject thisButton;
	public GameObject otherButton;
	public int val;
	
	void OnClick() {
		thisButton.SetActive(false);
		otherButton.SetActive(true);
		CarControllerV2.speedMode = val;
	}
}
