/*
 * Calls Init on the Logic object by message, which ends the intro; no error is raised if nothing
 * there has Init.
 */
using UnityEngine;

public class SkipButton : MonoBehaviour {
	
	public GameObject Logic;
	
	void OnClick() {
		Logic.SendMessage("Init",SendMessageOptions.DontRequireReceiver);
	}
}
