/*
 * This is one of two buttons that choose the control scheme: on a click, this button turns green,
 * its partner turns white, and controlID is saved under PREFS_GAME_CONTROL.
 */
using UnityEngine;

public class SelectControlButton : MonoBehaviour {
	
	public GameObject button;
	public GameObject otherbutton;
	public int controlID=GameData.CTRL_STEER;

	void Start () {
		// At start, only the button whose controlID matches the saved choice (steering if nothing
		// is saved) recolours the pair; the other button leaves both colours alone.
		int gameControl = PlayerPrefs.GetInt(GameData.PREFS_GAME_CONTROL, GameData.CTRL_STEER);
		if (gameControl == controlID) {
			GetComponent<UIButton>().defaultColor = Color.green;
			otherbutton.GetComponent<UIButton>().defaultColor = Color.white;
		}
	}
	
	void OnClick() {
		GetComponent<UIButton>().defaultColor = Color.green;
		otherbutton.GetComponent<UIButton>().defaultColor = Color.white;
		
		PlayerPrefs.SetInt(GameData.PREFS_GAME_CONTROL, controlID);
	}
}
