/*
 * On scene start, it loads an interstitial ad from ChartboostAd or AdmobAd unless unlock-all is
 * owned, and may open the rating panel.
 */
using UnityEngine;
using System.Collections;

public class RateMeManager : MonoBehaviour {
	
	public GameObject[] AllPanels;
	public GameObject PanelRate;
	
	// Use this for initialization
	void Start () {
		int isRated = PlayerPrefs.GetInt(GameData.PREFS_IS_RATED, 0);
		
		int iapIdUnlockAll = PlayerPrefs.GetInt(GameData.PREFS_IAP_UNLOCK_ALL, 0);
		
		if (iapIdUnlockAll==0) {
			// Random.Range with int arguments never returns the maximum, so 0 to 4 out of 0 to 9
			// gives an even split.
			if (Random.Range(0, 10)<5) {
				ChartboostAd.Instance().LoadInterstitialAd();
			} else {
				AdmobAd.Instance().LoadInterstitialAd();
			}
		}
		
		if (isRated==0) {
			int playCnt = PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT, 0);
			int rand = Random.Range(0, 10);
			// The prompt needs more than four recorded plays and a roll of 5 to 9, so about half
			// of the eligible starts show it.
			if (playCnt>4 && rand>4) {
				StartCoroutine(RatePopUp());
			}
		}
	}
	
	/// <summary>
	/// Waits half a second, hides every panel in AllPanels, then shows the rating panel on its own.
	/// </summary>
	IEnumerator RatePopUp() {
		yield return new WaitForSeconds(.5f);
		
		//turn off all by below loop
		foreach (GameObject offpanel in AllPanels) {
			offpanel.SetActive(false);
		}
		PanelRate.SetActive(true);
	}
}
