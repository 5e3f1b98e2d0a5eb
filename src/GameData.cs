/*
 * Holds shared constants that other scripts read: PlayerPrefs key names, number codes for
 * platforms and control schemes, store and page addresses, the starting gem count and achievement
 * identifiers.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

	public static string PREFS_IS_FIRST_TIME = "PREFS_IS_FIRST_TIME";
	
	public static string PREFS_CUR_PLATFORM = "PREFS_CUR_PLATFORM";
	/// <summary>
	/// These codes are stored under PREFS_CUR_PLATFORM; RateYesButton compares against them to
	/// choose a rating address, and treats a missing key as Android.
	/// </summary>
	public static int PLATFORM_ANDROID = 1;
	public static int PLATFORM_IOS = 2;
	public static int PLATFORM_WP8 = 3;
	
	public static string PREFS_GAME_CONTROL = "PREFS_GAME_CONTROL";
	/// <summary>
	/// These codes are stored under PREFS_GAME_CONTROL by SelectControlButton; steering is the
	/// default when the key is absent.
	/// </summary>
	public static int CTRL_STEER = 1;
	public static int CTRL_TILT = 2;

	public static string fbPageURL = "www.facebook.com/valravel";
	public static string androidRatingURL = "market://details?id=com.valravel.amazingparking2k15";
	public static string iOSRatingURL = string.Empty;
	public static string wp8RatingURL = string.Empty;
	
	//For RateMe
	public static string PREFS_PLAYED_CNT = "PREFS_PLAYED_CNT";
	/// <summary>
	/// GameLogic adds one to the played count at each level start, and RateMeManager offers the
	/// rating panel only after more than four plays while PREFS_IS_RATED is still 0.
	/// </summary>
	public static string PREFS_TOT_GEMS = "PREFS_TOT_GEMS";
	/// <summary>
	/// This is the gem total used when PREFS_TOT_GEMS has never been written.
	/// </summary>
	public static int DEF_GEMS = 3;
	public static string PREFS_IS_RATED = "PREFS_IS_RATED";

	//Google play services achievements
	public static string ACH1 = "YOUR_ACHIEVEMENT_ID_1";
	/// <summary>
	/// GameLogic.CheckAchievements maps the level names Level1 to Level16 onto ACH1 to ACH16 in
	/// order.
	/// </summary>
	public static string ACH2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH10 = "YOUR_ACHIEVEMENT_ID_10";
	public static string ACH11 = "YOUR_ACHIEVEMENT_ID_11";
	public static string ACH12 = "YOUR_ACHIEVEMENT_ID_12";
	public static string ACH13 = "YOUR_ACHIEVEMENT_ID_13";
	public static string ACH14 = "YOUR_ACHIEVEMENT_ID_14";
	public static string ACH15 = "YOUR_ACHIEVEMENT_ID_15";
	public static string ACH16 = "YOUR_ACHIEVEMENT_ID_16";

	//IAP
	public static string PREFS_IAP_UNLOCK_ALL = "PREFS_IAP_UNLOCK_ALL";
	//end IAP
}
