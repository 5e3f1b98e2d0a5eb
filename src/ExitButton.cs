/*
 * Quits the application when its button is clicked.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour {

	void OnClick() {
		Application.Quit();
	}
}
