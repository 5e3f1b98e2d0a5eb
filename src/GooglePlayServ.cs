/*
 * Starts a Google Play Games sign-in through GoogleGPGS when its object starts.
 */
using UnityEngine;

public class GooglePlayServ : MonoBehaviour {

	void Start () {
		GoogleGPGS.Instance().Login();
	}
}
