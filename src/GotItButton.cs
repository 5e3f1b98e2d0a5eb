/*
 * Moves through the tutorial pages on each click. After the last page it hides itself, sets
 * timeScale back to 1, records that the tutorial was seen, and sets GameLogic.isReady.
 */
using UnityEngine;

public class GotItButton : MonoBehaviour {

	public GameObject[] Tuto;
	private int index=0;
	
	void OnClick() {
		Tuto[index].SetActive(false);
		index++;
		if (index == Tuto.Length) {
			Time.timeScale = 1;
			Tuto[index-1].SetActive(false);
			gameObject.SetActive(false);
			
			PlayerPrefs.SetInt(GameData.PREFS_IS_FIRST_TIME, 1);
			
			GameLogic.isReady = true;
		} else {
			Tuto[index].SetActive(true);
		}
	}
}
