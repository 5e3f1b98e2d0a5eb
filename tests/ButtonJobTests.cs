using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 11 to 16 and 18 to 22 of JOBS.md: the in-game buttons, the rating prompt, replays, gems,
/// the unlock-all purchase, moving props and panels.
/// </summary>
public class ButtonJobTests : GameTest {

	[Fact]
	public void Job11_PauseAndResume_StopAndRestartTimeRecordingAndPanels() {
		// No frame runs in this test, so the buttons' Awake and Start never run and only OnClick
		// is exercised.
		GameObject panelPause = Scenes.Make("PanelPause", false), panelGame = Scenes.Make("PanelGame", true);
		PauseButton pause = Scenes.Make<PauseButton>("ButtonPause");
		pause.PanelPause = panelPause;
		pause.PanelGame = panelGame;
		ResumeButton resume = Scenes.Make<ResumeButton>("ButtonResume");
		resume.PanelPause = panelPause;
		resume.PanelGame = panelGame;
		Tap("ButtonPause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(panelPause.activeSelf && !panelGame.activeSelf && Logged("Everyplay recording pauses"));
		Tap("ButtonResume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(!panelPause.activeSelf && panelGame.activeSelf && Logged("Everyplay recording resumes"));
	}

	[Fact]
	public void Job12_CameraChange_EachTapShowsTheNextOfFourCamerasWrapping() {
		CarCamChangeButton change = Scenes.Make<CarCamChangeButton>("ButtonCam");
		change.cams = new GameObject[] { Scenes.Make("Cam0", true), Scenes.Make("Cam1", false), Scenes.Make("Cam2", false), Scenes.Make("Cam3", false) };
		// Cam0 starts shown. The taps show Cam1, Cam2, Cam3 and then wrap to Cam0, and only the
		// shown camera is active each time, e.g. {false, false, true, false} after the second tap.
		foreach (int shown in new int[] { 1, 2, 3, 0 }) {
			Tap("ButtonCam");
			Assert.Equal(new bool[] { shown == 0, shown == 1, shown == 2, shown == 3 }, System.Array.ConvertAll(change.cams, cam => cam.activeSelf));
		}
	}

	[Fact]
	public void Job13_ResetCar_LiftsThreeUnitsAndKeepsOnlyTheHeading() {
		GameObject car = Scenes.Make("Car", true);
		car.tag = "Player";
		car.transform.position = new Vector3(1, 2, 3);
		car.transform.rotation = Quaternion.Euler(30, 90, 170);
		Scenes.Make<ResetCarButton>("ButtonReset");
		// One 0.25 s frame runs the button's Awake, OnEnable and Start before the tap.
		Run(0.25f);
		Tap("ButtonReset");
		// Only y rises, by three, so (1, 2, 3) becomes (1, 5, 3). Of the angles (30, 90, 170),
		// only the heading 90 stays.
		Assert.Equal(new Vector3(1, 5, 3), car.transform.position);
		Assert.Equal(new Vector3(0, 90, 0), car.transform.localEulerAngles);
	}

	[Fact]
	public void Job14_GearAndSpeed_ButtonsSwapAndSetTheCarController() {
		RevGearButton gear = Scenes.Make<RevGearButton>("ButtonRev");
		gear.thisButton = gear.gameObject;
		gear.otherButton = Scenes.Make("ButtonForward", false);
		gear.val = 1;
		SlowFastButton speed = Scenes.Make<SlowFastButton>("ButtonFast");
		speed.thisButton = speed.gameObject;
		speed.otherButton = Scenes.Make("ButtonSlow", false);
		speed.val = 2;
		Tap("ButtonRev");
		Tap("ButtonFast");
		Assert.True(!gear.thisButton.activeSelf && gear.otherButton.activeSelf && !speed.thisButton.activeSelf && speed.otherButton.activeSelf);
		// GameTest does not reset these static fields. The expected 1 and 2 are the val each
		// button was given.
		Assert.Equal(1, CarControllerV2.revGearOn);
		Assert.Equal(2, CarControllerV2.speedMode);
	}

	[Fact]
	public void Job15_ControlChoice_SavedControlIsGreenAndATapChangesIt() {
		SelectControlButton steer = Scenes.Make<SelectControlButton>("ButtonSteer");
		SelectControlButton tilt = Scenes.Make<SelectControlButton>("ButtonTilt");
		steer.gameObject.AddComponent<UIButton>();
		tilt.gameObject.AddComponent<UIButton>();
		steer.otherbutton = tilt.gameObject;
		tilt.otherbutton = steer.gameObject;
		steer.controlID = GameData.CTRL_STEER;
		tilt.controlID = GameData.CTRL_TILT;
		// Tilt is saved before the first frame, so tilt must already be green after that frame.
		// The tap then moves green to steer and saves steer.
		PlayerPrefs.SetInt(GameData.PREFS_GAME_CONTROL, GameData.CTRL_TILT);
		Run(0.25f);
		Assert.Equal(Color.green, tilt.GetComponent<UIButton>().defaultColor);
		Tap("ButtonSteer");
		Assert.Equal(Color.green, steer.GetComponent<UIButton>().defaultColor);
		Assert.Equal(Color.white, tilt.GetComponent<UIButton>().defaultColor);
		Assert.Equal(GameData.CTRL_STEER, PlayerPrefs.GetInt(GameData.PREFS_GAME_CONTROL, 0));
	}

	[Fact]
	public void Job16_RatingPrompt_ShowsAfterHalfASecondAndYesOpensTheRatingPage() {
		PlayerPrefs.SetInt(GameData.PREFS_PLAYED_CNT, 5);
		// Draws makes every Random.Range return 5, whatever its bounds.
		UnityEngine.Random.generator = new Draws(5);
		PlayButton play = Scenes.MainMenu();
		Run(0.25f);
		Assert.True(Logged("AdMob interstitial"));
		Assert.False(play.PanelRate.activeSelf);
		// A coroutine begun in a frame first counts down in the next one. So a half-second wait
		// begun in the first frame ends in the third, which is why there is no panel after 0.25 s
		// and a panel after 0.75 s.
		Run(0.5f);
		Assert.True(play.PanelRate.activeSelf);
		Assert.False(play.PanelGame.activeSelf);
		RateYesButton yes = Scenes.Make<RateYesButton>("ButtonRateYes");
		yes.CurrentPanel = play.PanelRate;
		yes.OnPanel = play.PanelGame;
		Run(0.25f);
		Tap("ButtonRateYes");
		Assert.True(Logged("OpenURL " + GameData.androidRatingURL));
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_IS_RATED, 0));
		Assert.True(!play.PanelRate.activeSelf && play.PanelGame.activeSelf);
	}

	/// <summary>
	/// Makes the three replay buttons, runs one frame and returns whether each is still active.
	/// Objects from an earlier call stay in the scene, but only the new ones are read.
	/// </summary>
	static bool[] ReplayButtonsShown() {
		MonoBehaviour[] buttons = { Scenes.Make<ShowEveryplayServ>("ButtonEveryplay"), Scenes.Make<ShowReplayButton>("ButtonReplay"), Scenes.Make<ShareReplayButton>("ButtonShare") };
		Run(0.25f);
		return System.Array.ConvertAll(buttons, button => button.gameObject.activeSelf);
	}

	[Fact]
	public void Job18_Replays_ShownWithRecordingAndNetworkAndTapsOpenEveryplay() {
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Assert.Equal(new bool[] { true, true, true }, ReplayButtonsShown());
		Tap("ButtonEveryplay");
		Tap("ButtonReplay");
		Tap("ButtonShare");
		// Engine.Reset emptied Debug.lines, so the whole list is compared, and any other line
		// logged during start or the taps fails this.
		Assert.Equal(new string[] { "Everyplay opens", "Everyplay plays the last recording", "Everyplay sharing opens" }, Debug.lines);
	}

	[Fact]
	public void Replays_HiddenWithoutRecordingOrWithoutNetwork() {
		// With GameTest's defaults (recording supported, no network), only the Everyplay button
		// stays. With no recording support and a carrier network, none does.
		Assert.Equal(new bool[] { true, false, false }, ReplayButtonsShown());
		Everyplay.recordingSupported = false;
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.Equal(new bool[] { false, false, false }, ReplayButtonsShown());
	}

	[Fact]
	public void Job19_GemsAndVideoAd_GemsShownButtonsFadedAndWatchPlaysAVideo() {
		PanelGameSettings settings = Scenes.Make<PanelGameSettings>("PanelGameSettings");
		settings.labelGems = Scenes.Make<UILabel>("LabelGems");
		Run(0.25f);
		Assert.Equal("3", settings.labelGems.text);
		// SetActive(true) on a woken object calls OnEnable, which is where the label must pick up
		// the new total of 0.
		settings.gameObject.SetActive(false);
		PlayerPrefs.SetInt(GameData.PREFS_TOT_GEMS, 0);
		settings.gameObject.SetActive(true);
		Assert.Equal("0", settings.labelGems.text);
		VideoMonitor monitor = Scenes.Make<VideoMonitor>("VideoMonitor");
		monitor.buttonWatch = Scenes.Make<UIButton>("ButtonWatch");
		monitor.buttonUseGems = Scenes.Make<UIButton>("ButtonUseGems");
		// Both buttons keep their colour but get alpha 0.1. The red button shows this: (1, 0, 0,
		// 1) becomes (1, 0, 0, 0.1).
		monitor.buttonUseGems.defaultColor = new Color(1, 0, 0, 1);
		Run(0.25f);
		Assert.Equal(new Color(1, 1, 1, 0.1f), monitor.buttonWatch.defaultColor);
		Assert.Equal(new Color(1, 0, 0, 0.1f), monitor.buttonUseGems.defaultColor);
		Scenes.Make<WatchVideo>("ButtonWatchVideo");
		Tap("ButtonWatchVideo");
		Assert.True(Logged("Vungle video ad plays"));
	}

	static string ImageAfterStart() {
		CheckReStorePurchase check = Scenes.Make<CheckReStorePurchase>("CheckReStorePurchase");
		check.textureContent = Scenes.Make<UITexture>("TextureContent");
		check.restoreTexture = new Texture2D { name = "restore" };
		check.purchaseTexture = new Texture2D { name = "purchase" };
		Run(0.25f);
		return check.textureContent.mainTexture.name;
	}

	[Fact]
	public void Job20_UnlockAll_PurchaseStartsUnpaidAndTheImageFollowsThePurchase() {
		Scenes.Make<UnlockAllButton>("ButtonUnlockAll");
		Tap("ButtonUnlockAll");
		Assert.True(Logged("Purchase of iap_unlock_all started; the store answers unpaid"));
		Assert.Equal("purchase", ImageAfterStart());
		Unibiller.purchaseCounts["iap_unlock_all"] = 1;
		Assert.Equal("restore", ImageAfterStart());
	}

	[Fact]
	public void Job21_MovingProps_MoveOnlyOncePlayStartsAndTheElevatorRests() {
		// GameLogic.isReady is static and GameTest does not set it, so the test sets it itself.
		// While it is false, nothing moves in the first 0.25 s.
		GameLogic.isReady = false;
		Crane crane = Scenes.Make<Crane>("Crane");
		crane.speed = 90;
		EnemyVehicle enemy = Scenes.Make<EnemyVehicle>("Enemy");
		enemy.target = Scenes.Make("Target", true).transform;
		enemy.target.position = new Vector3(0, 0, 10);
		Elevator elevator = Scenes.Make<Elevator>("Elevator");
		elevator.EndHeight = 1;
		elevator.speed = 1;
		Run(0.25f);
		Assert.Equal(0, crane.transform.localEulerAngles.y);
		Assert.Equal(0, enemy.transform.position.z);
		GameLogic.isReady = true;
		// Run(2) is eight 0.25 s frames, which add up exactly, so exact comparisons hold. The
		// crane at speed 90 reaches 180 degrees and the enemy 4 of its 10 units, while the
		// elevator is still at 0.
		Run(2);
		Assert.Equal(0, elevator.transform.localPosition.y);
		Assert.Equal(180, crane.transform.localEulerAngles.y);
		Assert.Equal(4, enemy.transform.position.z);
		// The elevator then rises to EndHeight 1 within the next second. It rests there for two
		// seconds and is at 0.75 half a second later.
		Run(1);
		Assert.Equal(1, elevator.transform.localPosition.y);
		Run(2);
		Assert.Equal(1, elevator.transform.localPosition.y);
		Run(0.5f);
		Assert.Equal(0.75f, elevator.transform.localPosition.y);
	}

	[Fact]
	public void Job22_PanelsAndLinks_SwapSetTheStartStateAndOpenTheLink() {
		GameObject panelA = Scenes.Make("PanelA", true), panelB = Scenes.Make("PanelB", false);
		UIOrder order = Scenes.Make<UIOrder>("UIOrder");
		order.OffPanels = new GameObject[] { panelA };
		order.OnPanel = panelB;
		Scenes.Make<UIOrder>("UIOrderNoOnPanel").OffPanels = new GameObject[0];
		Run(0.25f);
		Assert.True(!panelA.activeSelf && panelB.activeSelf);
		ShowPanelButton show = Scenes.Make<ShowPanelButton>("ButtonShow");
		show.OffPanel = panelB;
		show.OnPanel = panelA;
		Tap("ButtonShow");
		Assert.True(panelA.activeSelf && !panelB.activeSelf);
		Scenes.Make<OpenURLButton>("ButtonLike").url = GameData.fbPageURL;
		Tap("ButtonLike");
		Assert.True(Logged("OpenURL " + GameData.fbPageURL));
	}
}
