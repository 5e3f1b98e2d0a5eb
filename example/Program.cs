/*
 * Drives the game's scripts through one run as a host would. Each step builds its scene's objects
 * with Scenes, runs 0.1 s frames until the scene changes or a condition holds, and taps buttons by
 * sending OnClick. The steps must run in this order, since MainMenu and Level1 each build the
 * scene that the step before waited to load.
 */
using System;
using MadLevelManager;
using UnityEngine;

/// <summary>
/// Plays the game from the splash screen to a parked car, doing Unity's part: it builds each
/// scene as it loads, runs frames of 0.1 s and taps buttons as NGUI does.
/// </summary>
public static class Program {

	public static void Main() {
		Engine.Reset("Splash");
		Splash();
		MainMenu();
		Level1();
		Say("loaded; the run ends");
	}

	static void Splash() {
		Say("loaded");
		Scenes.Splash();
		// LoadLevel only takes effect at the end of a frame, and that frame empties the scene, so
		// the next step has to build the new one.
		RunUntil(() => Application.loadedLevelName != "Splash");
	}

	static void MainMenu() {
		Say("loaded");
		Scenes.MainMenu();
		Engine.Frame(0.1f);
		Tap("ButtonPlay");
		RunUntil(() => Application.loadedLevelName != "MainMenu");
	}

	static void Level1() {
		Say("loaded");
		GameLogic logic = Scenes.Level(true);
		RunUntil(() => Debug.lines.Exists(line => line.StartsWith("Camera path")));
		Tap("ButtonSkip");
		Say("intro panel shown: " + logic.PanelIntro.activeSelf + ", game panel shown: " + logic.PanelGame.activeSelf + ", main camera on: " + logic.MainCam.activeSelf);
		RunUntil(() => Time.timeScale == 0);
		Say("tutorial panel shown: " + (GameObject.Find("PanelTuto") != null) + ", time scale " + Time.timeScale + ", timer " + logic.labelTimer.text);
		while (GameObject.Find("ButtonGotIt") != null) {
			Tap("ButtonGotIt");
		}
		Say("tutorial done, time scale " + Time.timeScale);
		Transform car = GameObject.FindGameObjectWithTag("Player").transform;
		Vector3 spot = GameObject.FindGameObjectWithTag("Destination").transform.position;
		RunUntil(() => {
			// This runs before each frame and moves the car 5 × deltaTime. At time scale 1 that is
			// 0.5 units per 0.1 s frame, so the 10 units to the spot take 20 frames.
			car.position = Vector3.MoveTowards(car.position, spot, 5 * Time.deltaTime);
			return logic.PanelSuccess.activeSelf;
		});
		Say("success panel shown, timer " + logic.labelTimer.text + ", lives " + logic.labelLife.text);
		Say("stars shown: " + Array.FindAll(logic.stars, star => star.activeSelf).Length + "; saved star_1 " + MadLevelProfile.GetLevelBoolean("Level1", "star_1")
			+ ", star_2 " + MadLevelProfile.GetLevelBoolean("Level1", "star_2") + ", star_3 " + MadLevelProfile.GetLevelBoolean("Level1", "star_3"));
		Engine.Frame(0.1f);
		Tap("ButtonNext");
		Engine.Frame(0.1f);
	}

	static void RunUntil(Func<bool> done) {
		// done is checked before each frame. After 1000 frames without it, which is 100 s at time
		// scale 1, this throws.
		for (int frame = 0; !done(); frame++) {
			if (frame == 1000) {
				throw new TimeoutException("still waiting after 1000 frames");
			}
			Engine.Frame(0.1f);
		}
	}

	static void Tap(string button) {
		Say("tap " + button);
		GameObject.Find(button).SendMessage("OnClick");
	}

	static void Say(string line) {
		Console.WriteLine("[" + Application.loadedLevelName + "] " + line);
	}
}
