using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh start of the app would: an empty scene, no saved values, the
/// services' stand-ins as on a new device. Frames are 0.25 s, which adds up exactly.
/// </summary>
public abstract class GameTest {

	protected GameTest() {
		Engine.Reset("Test");
		Screen.sleepTimeout = 0;
		Application.internetReachability = NetworkReachability.NotReachable;
		UnityEngine.Random.generator = new System.Random();
		Everyplay.recordingSupported = true;
		VungleAd.adCached = false;
		Unibiller.purchaseCounts.Clear();
		GoogleGPGS.Reset();
	}

	protected static void Run(float seconds) {
		for (float time = 0; time < seconds; time += 0.25f) {
			Engine.Frame(0.25f);
		}
	}

	protected static void Tap(string button) {
		GameObject.Find(button).SendMessage("OnClick");
	}

	protected static bool Logged(string line) {
		return Debug.lines.Contains(line);
	}

	/// <summary>
	/// Loads a level without the tutorial, runs its first frame and taps Skip, so that play runs.
	/// </summary>
	protected static GameLogic Play(string level) {
		Application.LoadLevel(level);
		Engine.Frame(0);
		GameLogic logic = Scenes.Level(false);
		Engine.Frame(0.25f);
		Tap("ButtonSkip");
		return logic;
	}

	/// <summary>
	/// Puts the car on the spot and holds it there for the 1.25 s that parking takes.
	/// </summary>
	protected static void Park() {
		GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, 0, 9);
		Run(1.25f);
	}

	/// <summary>
	/// Draws the same number every time.
	/// </summary>
	protected class Draws : System.Random {
		readonly int value;

		public Draws(int value) {
			this.value = value;
		}

		public override int Next(int minValue, int maxValue) {
			return value;
		}
	}
}
