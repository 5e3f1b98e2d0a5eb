using UnityEngine;

/// <summary>
/// The car controller. Only the values that the gear and speed buttons set are here.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public static int revGearOn;
	public static int speedMode;
}
