// Stand-in for Mad Level Manager: loads levels by name through Application.LoadLevel and keeps
// each level's profile values (completed, stars) in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager {

	public static class MadLevel {
		public static string currentLevelName { get { return Application.loadedLevelName; } }

		public static void LoadLevelByName(string levelName) {
			Application.LoadLevel(levelName);
		}
	}

	public static class MadLevelProfile {
		public static void SetCompleted(string levelName, bool completed) {
			SetLevelBoolean(levelName, "completed", completed);
		}

		public static bool IsCompleted(string levelName) {
			return GetLevelBoolean(levelName, "completed");
		}

		public static void SetLevelBoolean(string levelName, string property, bool value) {
			PlayerPrefs.SetInt(levelName + "/" + property, value ? 1 : 0);
		}

		public static bool GetLevelBoolean(string levelName, string property) {
			return PlayerPrefs.GetInt(levelName + "/" + property, 0) == 1;
		}
	}
}
