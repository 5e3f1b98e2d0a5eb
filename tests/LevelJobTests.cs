/*
 * Checks GameLogic's level flow: intro and skip, the countdown, failing by time-out or by falling,
 * parking for a win, achievements and the tutorial. Each test gets a GameLogic from Scenes.Level
 * or Play, advances time in steps with Run and presses named buttons with Tap. It then checks
 * panels, static flags, PlayerPrefs, MadLevelProfile entries and logged service lines.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 6 to 10 and 17 of JOBS.md: a parking level run by GameLogic, and the tutorial.
/// </summary>
public class LevelJobTests : GameTest {

	[Fact]
	public void Job06_LevelStartAndIntro_ResetsThenSkipStartsPlayOnTheActiveCamera() {
		// Leftover state before the scene is built: a play count of 4, no lives and every end flag
		// set. The asserts below expect level start to give three lives, clear the flags and count
		// 4 up to 5.
		PlayerPrefs.SetInt(GameData.PREFS_PLAYED_CNT, 4);
		GameLogic.lives = 0;
		GameLogic.isGameOver = GameLogic.isLevelCompleted = GameLogic.isTimeOver = GameLogic.isReady = true;
		GameLogic logic = Scenes.Level(false);
		Run(2.25f);
		Assert.Equal(3, GameLogic.lives);
		Assert.False(GameLogic.isGameOver || GameLogic.isLevelCompleted || GameLogic.isTimeOver || GameLogic.isReady);
		Assert.Equal(5, PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT, 0));
		Assert.DoesNotContain(logic.stars, star => star.activeSelf);
		Assert.False(logic.TimeOver.activeSelf || logic.Crashed.activeSelf);
		// The camera path is not logged at 2.25 seconds but is by 2.75.
		Assert.False(Logged("Camera path CamPathAnim plays"));
		Run(0.5f);
		Assert.True(Logged("Camera path CamPathAnim plays"));
		// WheelCam is switched on before the skip, so the check shows that the skip keeps it on
		// while the intro and main cameras go off.
		logic.WheelCam.SetActive(true);
		Tap("ButtonSkip");
		Assert.False(logic.IntroCam.activeSelf || logic.PanelIntro.activeSelf || logic.MainCam.activeSelf);
		Assert.True(logic.WheelCam.activeSelf && logic.PanelGame.activeSelf && GameLogic.isReady);
		Assert.True(Logged("Everyplay recording starts"));
	}

	[Fact]
	public void Job07_TimerAndTimeOut_CountsDownThenFailsWithTimeOver() {
		GameLogic logic = Play("Level2");
		// The label counts down from 60 in Level2: 60 − 17.5 = 42.50, and 42.5 seconds later it
		// reads 00:00.
		Run(17.5f);
		Assert.Equal("42.50", logic.labelTimer.text);
		Run(42.5f);
		Assert.Equal("00:00", logic.labelTimer.text);
		Run(0.25f);
		Assert.True(logic.PanelFailure.activeSelf && logic.TimeOver.activeSelf);
		Assert.False(logic.Crashed.activeSelf || logic.PanelGame.activeSelf);
		Assert.True(Logged("AdMob interstitial"));
		Assert.True(Logged("Everyplay recording stops"));
	}

	[Fact]
	public void Job08_CrashOrFall_FallingBelowMinus50FailsWithCrashed() {
		GameLogic logic = Play("Level2");
		// y = -51 is below the -50 limit, so the fall costs every life and shows Crashed rather
		// than TimeOver.
		GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, -51, 0);
		Run(0.5f);
		Assert.Equal(0, GameLogic.lives);
		Assert.True(logic.PanelFailure.activeSelf && logic.Crashed.activeSelf);
		Assert.False(logic.TimeOver.activeSelf || logic.PanelGame.activeSelf);
		Assert.True(Logged("AdMob interstitial"));
		Assert.True(Logged("Everyplay metadata level_name = Level2"));
		Assert.True(Logged("Everyplay recording stops"));
	}

	[Fact]
	public void Job09_ParkingAndStars_MoreThanOneSecondOnTheSpotCompletesTheLevel() {
		GameLogic logic = Play("Level2");
		// At z = 8.5 the player is on the spot, but success must wait past one second: absent at
		// 1, shown by 1.25.
		GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, 0, 8.5f);
		Run(1);
		Assert.False(logic.PanelSuccess.activeSelf);
		Run(0.25f);
		Assert.True(logic.PanelSuccess.activeSelf);
		Assert.False(logic.PanelGame.activeSelf);
		Assert.True(MadLevelProfile.IsCompleted("Level2"));
		Assert.True(MadLevelProfile.GetLevelBoolean("Level2", "star_3"));
		Assert.All(logic.stars, star => Assert.True(star.activeSelf));
		Assert.True(Logged("AdMob interstitial"));
	}

	[Fact]
	public void Job10_Achievements_SuccessWhileSignedInUnlocksTheLevelsAchievement() {
		Play("Level3");
		// No achievement is logged until a GooglePlayServ exists and signs in.
		Park();
		Run(0.25f);
		Assert.False(Logged("Achievement unlocked " + GameData.ACH3));
		Scenes.Make<GooglePlayServ>("GooglePlayServ");
		Run(0.25f);
		Assert.True(Logged("Play Games signed in"));
		Assert.True(Logged("Achievement unlocked " + GameData.ACH3));
		Scenes.Make<AchievementsButton>("ButtonAchievements");
		Tap("ButtonAchievements");
		Assert.True(Logged("Play Games achievements shown"));
	}

	[Fact]
	public void Job17_Tutorial_ShowsAfterPlayStartsAndGotItPagesThrough() {
		GameLogic logic = Scenes.Level(true);
		Run(0.25f);
		Tap("ButtonSkip");
		// The tutorial panel is absent at 3.5 seconds after start and shown by 4, with time frozen
		// at scale 0.
		Run(3.25f);
		Assert.Null(GameObject.Find("PanelTuto"));
		Run(0.5f);
		Assert.True(GameObject.Find("PanelTuto").activeSelf);
		Assert.False(logic.PanelGame.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Cleared by hand so the last assert proves closing the tutorial sets it again.
		GameLogic.isReady = false;
		Tap("ButtonGotIt");
		Assert.True(GameObject.Find("TutoPage2").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Tap("ButtonGotIt");
		Assert.Null(GameObject.Find("TutoPage2"));
		Assert.Null(GameObject.Find("ButtonGotIt"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_IS_FIRST_TIME, 0));
		Assert.True(GameLogic.isReady);
	}

	[Fact]
	public void Job17_Tutorial_ReturningPlayerGoesToLevelSelect() {
		// A returning player on the tutorial level is sent to LevelSelect.
		PlayerPrefs.SetInt(GameData.PREFS_IS_FIRST_TIME, 1);
		Scenes.Level(true);
		Run(0.25f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}
}
