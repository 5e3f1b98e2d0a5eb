/*
 * Opens the Google Play Games achievements screen through the GoogleGPGS singleton when the button
 * is clicked.
 */
using UnityEngine;

public class AchievementsButton : MonoBehaviour {

	void OnClick()
	{
		GoogleGPGS.Instance().ShowAchievements();
	}
}
