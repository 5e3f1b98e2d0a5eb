/*
 * Checks the splash, the main menu buttons, banner ads, the back key and saved-data reset. It
 * builds single objects with Scenes, advances time with Run and asserts on the loaded level,
 * panels, PlayerPrefs and logged lines.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 1 to 5 and 23 of JOBS.md: the splash screen, the main menu and the scene buttons.
/// </summary>
public class MenuJobTests : GameTest {

	[Fact]
	public void Job01_Splash_FadesInKeepsScreenOnAndLoadsAfterTwiceDelay() {
		SplashScript splash = Scenes.Splash();
		Run(1);
		// At 1 second alpha is 0.75; the level becomes Test at 2 seconds and MainMenu 0.25 later.
		Assert.Equal(0.75f, splash.textureSplash.alpha);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Run(1);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.25f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Job02_Play_GoesToTheTutorialLevelFirstThenToLevelSelect() {
		Scenes.MainMenu();
		Run(0.25f);
		Tap("ButtonPlay");
		Run(0.25f);
		Assert.Equal("Level1", Application.loadedLevelName);
		// The first-time flag picks Play's target: unset goes to Level1, 1 goes to LevelSelect.
		PlayerPrefs.SetInt(GameData.PREFS_IS_FIRST_TIME, 1);
		Scenes.MainMenu();
		Run(0.25f);
		Tap("ButtonPlay");
		Run(0.25f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void Job03_BannerAds_PlayButtonAndShowAdShowARefreshedBanner() {
		string[] banner = { "AdMob ads enabled", "AdMob banner shown", "AdMob banner refreshed" };
		Scenes.Make<ShowAd>("ShowAd");
		Run(0.25f);
		Assert.Equal(banner, Debug.lines);
		// Clearing the log lets the second check see only PlayButton's lines, expected in ShowAd's
		// order.
		Debug.lines.Clear();
		Scenes.Make<PlayButton>("ButtonPlay");
		Run(0.25f);
		Assert.Equal(banner, Debug.lines);
	}

	[Fact]
	public void Job04_BackKeyAndExit_EscapeOpensExitPanelUnlessRatingIsUp() {
		PlayButton play = Scenes.MainMenu();
		// While the rating panel is up, a held Escape does nothing; once it closes, Escape swaps
		// the game panel for the exit panel.
		play.PanelRate.SetActive(true);
		Input.held.Add(KeyCode.Escape);
		Run(0.25f);
		Assert.True(play.PanelGame.activeSelf);
		Assert.False(play.PanelExit.activeSelf);
		play.PanelRate.SetActive(false);
		Run(0.25f);
		Assert.False(play.PanelGame.activeSelf);
		Assert.True(play.PanelExit.activeSelf);
		Scenes.Make<ExitButton>("ButtonExit");
		Tap("ButtonExit");
		Assert.True(Logged("Application quits"));
	}

	[Fact]
	public void Job05_SceneButtons_LoadHomeLevelSelectAndTheCurrentLevel() {
		Scenes.Make<HomeButton>("ButtonHome").LevelName = "MainMenu";
		Tap("ButtonHome");
		Run(0.25f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Scenes.Make<LoadNextLevelButton>("ButtonNext");
		Tap("ButtonNext");
		Run(0.25f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Scenes.Make<RestartButton>("ButtonRestart");
		// Restart reloads the current level, here LevelSelect, and the reloaded scene holds no
		// ButtonRestart.
		Tap("ButtonRestart");
		Run(0.25f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		Assert.Null(GameObject.Find("ButtonRestart"));
	}

	[Fact]
	public void Job23_ResetSavedData_ClearsEverySavedValueAtStart() {
		PlayerPrefs.SetInt(GameData.PREFS_IS_FIRST_TIME, 1);
		PlayerPrefs.SetInt(GameData.PREFS_TOT_GEMS, 9);
		Scenes.Make<TEMP_RESET>("TEMP_RESET");
		Run(0.25f);
		// Reading gems with DEF_GEMS as fallback passes whether the key was deleted or reset to
		// the default.
		Assert.Equal(0, PlayerPrefs.GetInt(GameData.PREFS_IS_FIRST_TIME, 0));
		Assert.Equal(GameData.DEF_GEMS, PlayerPrefs.GetInt(GameData.PREFS_TOT_GEMS, GameData.DEF_GEMS));
	}
}
