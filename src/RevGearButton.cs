/*
 * Swaps this button for its paired button and writes val into the static
 * CarControllerV2.revGearOn.
 */
using UnityEngine;

public class RevGearButton : MonoBehaviour {
	
	public int val;
	public GameObject thisButton;
	public GameObject otherButton;
	
	void OnClick() {
		thisButton.SetActive(false);
		otherButton.SetActive(true);
		
		CarControllerV2.revGearOn = val;
	}
}
