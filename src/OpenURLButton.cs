/*
 * Opens the address in url with the platform's default handler when the button is clicked.
 */
using UnityEngine;

public class OpenURLButton : MonoBehaviour {

	public string url;
	
	void OnClick() {
		Application.OpenURL(url);
	}
}
