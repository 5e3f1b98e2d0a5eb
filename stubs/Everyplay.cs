// Stand-in for the Everyplay replay service, which can't be had here: each call is reported as
// one Debug.Log line; nothing is recorded.
using UnityEngine;

public static class Everyplay {
	/// <summary>
	/// A test may turn recording support off.
	/// </summary>
	public static bool recordingSupported = true;

	public static bool IsRecordingSupported() {
		return recordingSupported;
	}

	public static void StartRecording() {
		Debug.Log("Everyplay recording starts");
	}

	public static void StopRecording() {
		Debug.Log("Everyplay recording stops");
	}

	public static void PauseRecording() {
		Debug.Log("Everyplay recording pauses");
	}

	public static void ResumeRecording() {
		Debug.Log("Everyplay recording resumes");
	}

	public static void SetMetadata(string key, object value) {
		Debug.Log("Everyplay metadata " + key + " = " + value);
	}

	public static void Show() {
		Debug.Log("Everyplay opens");
	}

	public static void ShowSharingModal() {
		Debug.Log("Everyplay sharing opens");
	}

	public static void PlayLastRecording() {
		Debug.Log("Everyplay plays the last recording");
	}
}
