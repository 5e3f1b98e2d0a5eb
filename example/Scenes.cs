using UnityEngine;

/// <summary>
/// Unity's part in loading a scene: creates the scene's objects with the game's scripts and sets
/// their fields as the scene would. The scenes themselves are not written.
/// </summary>
public static class Scenes {

	public static GameObject Make(string name, bool active) {
		GameObject made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	public static T Make<T>(string name) where T : MonoBehaviour, new() {
		return new GameObject(name).AddComponent<T>();
	}

	public static SplashScript Splash() {
		SplashScript splash = Make<SplashScript>("Splash");
		splash.textureSplash = Make<UITexture>("TextureSplash");
		splash.Level1Name = "MainMenu";
		return splash;
	}

	public static PlayButton MainMenu() {
		PlayButton play = Make<PlayButton>("ButtonPlay");
		play.PanelGame = Make("PanelGame", true);
		play.PanelExit = Make("PanelExit", false);
		play.PanelRate = Make("PanelRate", false);
		play.FirstTimeLevelName = "Level1";
		play.LevelName = "LevelSelect";
		RateMeManager rateMe = Make<RateMeManager>("RateMeManager");
		rateMe.AllPanels = new GameObject[] { play.PanelGame, play.PanelExit };
		rateMe.PanelRate = play.PanelRate;
		Make<GooglePlayServ>("GooglePlayServ");
		return play;
	}

	/// <summary>
	/// A parking level: the car tagged Player at the origin, the spot tagged Destination 10 units
	/// ahead, the intro running. The first level also has the tutorial.
	/// </summary>
	public static GameLogic Level(bool tutorial) {
		GameLogic logic = Make<GameLogic>("GameLogic");
		logic.stars = new GameObject[] { Make("Star1", true), Make("Star2", true), Make("Star3", true) };
		logic.labelLife = Make<UILabel>("LabelLife");
		logic.labelTimer = Make<UILabel>("LabelTimer");
		logic.PanelGame = Make("PanelGame", false);
		logic.PanelContinue = Make("PanelContinue", false);
		logic.PanelFailure = Make("PanelFailure", false);
		logic.PanelSuccess = Make("PanelSuccess", false);
		logic.PanelIntro = Make("PanelIntro", true);
		logic.TimeOver = Make("TimeOver", true);
		logic.Crashed = Make("Crashed", true);
		logic.CamPathAnim = Make<CameraPathAnimator>("CamPathAnim").gameObject;
		logic.IntroCam = Make("IntroCam", true);
		logic.MainCam = Make("MainCam", false);
		logic.WheelCam = Make("WheelCam", false);
		logic.CockpitCam = Make("CockpitCam", false);
		logic.TopCam = Make("TopCam", false);
		Make("Car", true).tag = "Player";
		GameObject destination = Make("Destination", true);
		destination.tag = "Destination";
		destination.transform.position = new Vector3(0, 0, 10);
		Make<SkipButton>("ButtonSkip").Logic = logic.gameObject;
		Make<LoadNextLevelButton>("ButtonNext");
		if (tutorial) {
			TutoController tuto = Make<TutoController>("TutoController");
			tuto.PanelAll = new GameObject[] { logic.PanelGame };
			tuto.PanelTuto = Make("PanelTuto", false);
			Make<GotItButton>("ButtonGotIt").Tuto = new GameObject[] { Make("TutoPage1", true), Make("TutoPage2", false) };
		}
		return logic;
	}
}
