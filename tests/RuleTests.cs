/*
 * Checks the edge cases behind the jobs: star thresholds, which failure wins, ads after an unlock
 * purchase, the rating prompt's conditions and the rate button on an unknown platform.
 */
using MadLevelManager;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, at their boundaries and on their other branches.
/// </summary>
public class RuleTests : GameTest {

	[Theory]
	[InlineData(3, 28.5f, 3)]
	[InlineData(3, 28.75f, 2)]
	[InlineData(2, 43.5f, 2)]
	[InlineData(2, 43.75f, 1)]
	[InlineData(1, 0, 1)]
	public void StarRule_StarsFollowLivesAndTimeLeft(int lives, float secondsBeforeParking, int stars) {
		// With 3 lives, parking at 28.5 seconds earns 3 stars but 28.75 gives 2. With 2 lives the
		// cut lies between 43.5 and 43.75.
		GameLogic logic = Play("Level4");
		GameLogic.lives = lives;
		Run(secondsBeforeParking);
		Park();
		Assert.True(logic.PanelSuccess.activeSelf);
		for (int star = 0; star < 3; star++) {
			// Star i is lit and saved exactly when i < stars; with 2 stars, star_1 and star_2 are
			// set but not star_3.
			Assert.Equal(star < stars, logic.stars[star].activeSelf);
			Assert.Equal(star < stars, MadLevelProfile.GetLevelBoolean("Level4", "star_" + (star + 1)));
		}
	}

	[Fact]
	public void Failure_CrashWinsOverTimeOverAndNothingFailsAfterSuccess() {
		GameLogic logic = Play("Level2");
		GameLogic.lives = 0;
		// Both failures at once show Crashed, with one interstitial.
		GameLogic.isTimeOver = true;
		Run(0.5f);
		Assert.True(logic.Crashed.activeSelf && !logic.TimeOver.activeSelf);
		Assert.Single(Debug.lines, "AdMob interstitial");
		logic = Play("Level2");
		Park();
		// After parking, losing every life opens no failure panel.
		GameLogic.lives = 0;
		Run(0.5f);
		Assert.False(logic.PanelFailure.activeSelf);
	}

	[Fact]
	public void UnlockAll_BuyersSeeNoInterstitial() {
		PlayerPrefs.SetInt(GameData.PREFS_IAP_UNLOCK_ALL, 1);
		Scenes.MainMenu();
		Run(0.25f);
		GameLogic logic = Play("Level2");
		Park();
		GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, -51, 0);
		Run(0.5f);
		Assert.True(logic.PanelSuccess.activeSelf);
		Assert.DoesNotContain(Debug.lines, line => line.EndsWith("interstitial"));
	}

	[Theory]
	[InlineData(4, 9, 0, "AdMob interstitial")]
	[InlineData(5, 4, 0, "Chartboost interstitial")]
	[InlineData(5, 9, 1, "AdMob interstitial")]
	public void RatingPrompt_OnlyUnratedPlayersPastFourPlaysWithAnUpperHalfDraw(int plays, int draw, int rated, string interstitial) {
		PlayerPrefs.SetInt(GameData.PREFS_PLAYED_CNT, plays);
		PlayerPrefs.SetInt(GameData.PREFS_IS_RATED, rated);
		// Draws fixes the random draw. Only the row with 5 plays, draw 4 and no rating logs
		// Chartboost; in every row the rate panel stays hidden.
		UnityEngine.Random.generator = new Draws(draw);
		PlayButton play = Scenes.MainMenu();
		Run(1);
		Assert.True(Logged(interstitial));
		Assert.False(play.PanelRate.activeSelf);
		Assert.True(play.PanelGame.activeSelf);
	}

	[Fact]
	public void RateYes_UnknownPlatformOpensNothingButMarksRated() {
		// Platform 9 opens no URL, yet the player is still marked as rated.
		PlayerPrefs.SetInt(GameData.PREFS_CUR_PLATFORM, 9);
		RateYesButton yes = Scenes.Make<RateYesButton>("ButtonRateYes");
		yes.CurrentPanel = Scenes.Make("PanelRate", true);
		yes.OnPanel = Scenes.Make("PanelGame", false);
		Run(0.25f);
		Tap("ButtonRateYes");
		Assert.DoesNotContain(Debug.lines, line => line.StartsWith("OpenURL"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_IS_RATED, 0));
	}
}
