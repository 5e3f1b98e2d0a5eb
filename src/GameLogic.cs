/*
 * Runs one parking level: an intro camera flight, then a countdown once Init is called, while it
 * watches the player vehicle for a fall or a settled arrival at the destination and switches
 * between the game, failure and success panels. The static flags and lives are shared with other
 * scripts such as the vehicles, the tutorial and the buttons. Start resets them because static
 * fields keep their values across scene loads. Each frame, Update checks for failure first, then
 * runs the timer and either the parking check or, after completion, the achievement check. Ad
 * loading and Everyplay recording follow the same transitions.
 */
using UnityEngine;
using System.Collections;

public class GameLogic : MonoBehaviour {
	/// <summary>
	/// This is static and public, so code outside this class can change it; labelLife shows it
	/// every frame, and a value of 0 or less ends the level.
	/// </summary>
	public static int lives = 3;
	/// <summary>
	/// This is the countdown length; the star thresholds are half and a quarter of it, so 60 gives
	/// 30 and 15 seconds.
	/// </summary>
	public float levelTimeInSecs = 60;
	private float gameTimer;
	private float remTime;
	/// <summary>
	/// These are three star objects, hidden in Start and lit by CheckParkingAccuracy according to
	/// the lives and time left.
	/// </summary>
	public GameObject[] stars;
	
	private GameObject PlayerVeh;
	private GameObject Destination;
	/// <summary>
	/// This adds up the seconds spent within 2 units of the destination; it is not cleared here
	/// when the vehicle moves away, so separate close passes add together.
	/// </summary>
	private float parkingTime;
	
	public UILabel labelLife;
	public UILabel labelTimer;
	
	public GameObject PanelGame;
	public GameObject PanelContinue;
	public GameObject PanelFailure;
	public GameObject PanelSuccess;
	public GameObject PanelIntro;
	
	public GameObject TimeOver;
	public GameObject Crashed;
	
	public GameObject CamPathAnim;
	public GameObject IntroCam;
	
	public GameObject MainCam;
	public GameObject WheelCam;
	public GameObject CockpitCam;
	public GameObject TopCam;
	
	private Vector3 introCamEndPos;
	
	public static bool isGameOver;
	public static bool isLevelCompleted;
	public static bool isTimeOver;
	/// <summary>
	/// This guards the failure branches in Update, so the panel swap, ad load and recording stop
	/// happen only once.
	/// </summary>
	private bool isCalledOnce = false;
	
	/// <summary>
	/// This is set by Init or by GotItButton; until then the timer does not run and Crane and
	/// EnemyVehicle stay still.
	/// </summary>
	public static bool isReady;
	
	//IAP
	private int iapIdUnlockAll;

	void Start () {
		PlayerVeh = GameObject.FindGameObjectWithTag("Player");
		Destination = GameObject.FindGameObjectWithTag("Destination");
		
		//For rate me
		int playedCnt = PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT, 0);
		// Each level start counts as one play for RateMeManager's rating prompt.
		playedCnt++;
		PlayerPrefs.SetInt(GameData.PREFS_PLAYED_CNT, playedCnt);
		
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
		
		// Static fields keep their values across scene loads, so a restarted level has to reset
		// them here.
		lives = 3;
		isGameOver = false;
		isLevelCompleted = false;
		isTimeOver = false;
		isReady = false;
		
		TimeOver.SetActive(false);
		Crashed.SetActive(false);
		
		// The intro camera path starts after 2.5 seconds; play itself begins only when Init is
		// called, for example by SkipButton.
		StartCoroutine(StartIntroCamAnim());
		
		//IAP
		iapIdUnlockAll = PlayerPrefs.GetInt(GameData.PREFS_IAP_UNLOCK_ALL, 0);
	}
	
	void Update () {
		// The label is refreshed every frame, so changes made to lives from outside this class
		// show at once.
		labelLife.text = lives.ToString();
		
		// Losing all lives is checked before time running out in the same frame; neither branch
		// fires after the level is completed.
		if(lives<=0 && !isCalledOnce && !isLevelCompleted) {
			isGameOver = true;
			
			//Ads
			if (iapIdUnlockAll == 0) {
				AdmobAd.Instance().LoadInterstitialAd();
			}
			
			PanelGame.SetActive(false);
			PanelFailure.SetActive(true);
			TimeOver.SetActive(false);
			Crashed.SetActive(true);
			isCalledOnce = true;

			if(Everyplay.IsRecordingSupported ()) {
				Debug.Log ("Recording Stopped");
				// Only the crash branch tags the recording with the level name before it stops.
				Everyplay.SetMetadata("level_name", MadLevelManager.MadLevel.currentLevelName );
				Everyplay.StopRecording();
			}
		}
		else if (isTimeOver && !isCalledOnce && !isLevelCompleted) {
			isGameOver = true;
			
			//Ads
			if (iapIdUnlockAll == 0) {
				AdmobAd.Instance().LoadInterstitialAd();
			}
			
			PanelGame.SetActive(false);
			PanelFailure.SetActive(true);
			TimeOver.SetActive(true);
			Crashed.SetActive(false);
			isCalledOnce = true;
			
			//Record stopped
			if(Everyplay.IsRecordingSupported ()) {
				Debug.Log ("Recording Stopped");
				Everyplay.StopRecording();
			}
		}
		
		// After failure, the timer and both checks stop; after completion, MonitorTime keeps
		// running and CheckAchievements is called every frame.
		if (!isGameOver) {
			MonitorTime();
			
			if (!isLevelCompleted) {
				CheckParkingAccuracy();
			} else {
				CheckAchievements();
			}
		}
		
		// This keeps the game panel hidden whenever the failure panel is showing, even if
		// something else turns it back on.
		if (PanelFailure.activeSelf)
			PanelGame.SetActive(false);
	}
	
	void CheckParkingAccuracy() {
		// Falling below y = -50 counts as losing all lives; the next frame's Update turns that
		// into the crash failure screen.
		if(PlayerVeh.transform.position.y<-50) {
			lives=0;		
		}
		
		// The vehicle must spend more than one second in total within 2 units of the destination;
		// at 60 frames per second, parkingTime passes 1 after about 61 frames.
		if(Vector3.Distance(PlayerVeh.transform.position, Destination.transform.position) < 2) {
				parkingTime+=Time.deltaTime;
				if (parkingTime>1) {
					isLevelCompleted = true;
					PanelGame.SetActive(false);
					
					// The level is marked completed in the level profile before its stars are
					// saved.
					MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
					
					//Ad
					if (iapIdUnlockAll == 0) {
						AdmobAd.Instance().LoadInterstitialAd();
					}

					//Allocate points to each level, 3 star
					if (lives>2 && remTime>(levelTimeInSecs/2)) {
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", true);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_3", true);
						stars[0].SetActive(true);
						stars[1].SetActive(true);
						stars[2].SetActive(true);
					} else if (lives>1 && remTime>(levelTimeInSecs/4)) {
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", true);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_3", false);
						stars[0].SetActive(true);
						stars[1].SetActive(true);
						stars[2].SetActive(false);
					} else {
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", false);
						MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_3", false);
						stars[0].SetActive(true);
						stars[1].SetActive(false);
						stars[2].SetActive(false);
					}
					
					PanelSuccess.SetActive(true);
				}
		}
	}
	
	/// <summary>
	/// Counts gameTimer up only while isReady is true and works out remTime from it; for example,
	/// 60 seconds with 45.5 gone shows 14.50. At zero it sets isTimeOver, and Update shows the
	/// time-out failure on the next frame.
	/// </summary>
	void MonitorTime() {
		if(isReady){
			gameTimer +=Time.deltaTime;
			remTime = (levelTimeInSecs - gameTimer);
			labelTimer.text = remTime.ToString("00.00");
			if(remTime<=0){
				labelTimer.text = "00:00";
				isTimeOver = true;
			}
		}
	}
	
	/// <summary>
	/// Ends the intro: it hides the intro camera, makes sure a gameplay camera is on (MainCam if
	/// none of the four is active), swaps the intro panel for the game panel and sets isReady, so
	/// the timer and moving objects start. Recording starts here when it is supported.
	/// </summary>
	public void Init() {
		IntroCam.SetActive(false);
		if(MainCam.activeSelf) {
			MainCam.SetActive(true);
		} else if(WheelCam.activeSelf) {
			WheelCam.SetActive(true);
		} else if(CockpitCam.activeSelf) {
			CockpitCam.SetActive(true);
		} else if(TopCam.activeSelf) {
			TopCam.SetActive(true);
		} else {
			MainCam.SetActive(true);
		}
		
		PanelIntro.SetActive(false);
		PanelGame.SetActive(true);
		isReady = true;
		
		//Record Started
		if(Everyplay.IsRecordingSupported ()) {
			Debug.Log ("Recording Supported");
			Everyplay.StartRecording();
		}
	}
	
	IEnumerator StartIntroCamAnim() {
		yield return new WaitForSeconds(2.5f);
		CamPathAnim.GetComponent<CameraPathAnimator>().Play();
	}
	
	void CheckAchievements() {
		// This runs only when the user is signed in; it unlocks the achievement that matches the
		// current level name, and does nothing for names outside Level1 to Level16.
		if (GoogleGPGS.Instance().IsUserLoggedIn()) {
			
			if (MadLevelManager.MadLevel.currentLevelName.Equals("Level1")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH1);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level2")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH2);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level3")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH3);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level4")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH4);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level5")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH5);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level6")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH6);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level7")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH7);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level8")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH8);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level9")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH9);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level10")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH10);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level11")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH11);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level12")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH12);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level13")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH13);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level14")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH14);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level15")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH15);
			} else if (MadLevelManager.MadLevel.currentLevelName.Equals("Level16")) {
				GoogleGPGS.Instance().UnlockAchievement(GameData.ACH16);
			}
		}
	}
}
