// Stand-in for the Google Play Games plug-in, which can't be had here: Login signs in at once,
// each achievement id unlocks once, and each effect is reported as one Debug.Log line.
using System.Collections.Generic;
using UnityEngine;

public class GoogleGPGS {
	static GoogleGPGS instance;
	bool loggedIn;
	readonly HashSet<string> unlocked = new HashSet<string>();

	public static GoogleGPGS Instance() {
		if (instance == null) {
			instance = new GoogleGPGS();
		}
		return instance;
	}

	/// <summary>
	/// Signs out and forgets the unlocked achievements, as a new player would be.
	/// </summary>
	public static void Reset() {
		instance = null;
	}

	public void Login() {
		loggedIn = true;
		Debug.Log("Play Games signed in");
	}

	public bool IsUserLoggedIn() {
		return loggedIn;
	}

	public void UnlockAchievement(string id) {
		if (unlocked.Add(id)) {
			Debug.Log("Achievement unlocked " + id);
		}
	}

	public void ShowAchievements() {
		Debug.Log("Play Games achievements shown");
	}
}
