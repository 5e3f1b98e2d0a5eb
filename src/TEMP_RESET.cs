/*
 * Erases every saved PlayerPrefs value when its object starts, including the tutorial, rating, gem
 * and control choices.
 */
using UnityEngine;

public class TEMP_RESET : MonoBehaviour {

	void Start () {
		PlayerPrefs.DeleteAll();
	}
}
