/*
 * Runs the first-play tutorial. Returning players are sent on to LevelSelect. Otherwise, 3.5
 * seconds after GameLogic.isReady first becomes true, it hides all panels, shows the tutorial
 * panel and freezes time until GotItButton finishes.
 */
using UnityEngine;
using System.Collections;

public class TutoController : MonoBehaviour {

	private bool isTutoInitiated = false;
	public GameObject[] PanelAll;
	public GameObject PanelTuto;
	
	private bool isCalledOnce;
	
	// Use this for initialization
	void Start () {
		int isFirstTime = PlayerPrefs.GetInt(GameData.PREFS_IS_FIRST_TIME, 0);
		//dont touch
		if (isFirstTime == 1) {
			MadLevelManager.MadLevel.LoadLevelByName("LevelSelect");
		}
	}
	
	void Update () {
		// isCalledOnce stops the coroutine from being started again every frame during its
		// 3.5-second wait, before isTutoInitiated is set.
		if (GameLogic.isReady && !isTutoInitiated  && !isCalledOnce) {
			StartCoroutine(TutoInit());
			isCalledOnce = true;
		}
	}
	
	IEnumerator TutoInit() {
		yield return new WaitForSeconds(3.5f);
		
		//turn off
		for (int i=0; i<PanelAll.Length; i++) {
			PanelAll[i].SetActive(false);
		}
		
		PanelTuto.SetActive(true);
		
		isTutoInitiated = true;
		
		Time.timeScale = 0;
	}
}
