/*
 * Rights the player vehicle: it lifts it 3 units and removes its pitch and roll, while its heading
 * about the vertical axis is kept.
 */
using UnityEngine;

public class ResetCarButton : MonoBehaviour {

	private GameObject playerVeh;
	
	void Start () {
		playerVeh = GameObject.FindGameObjectWithTag("Player");
	}
	
	void OnClick() {
		playerVeh.transform.position = new Vector3(playerVeh.transform.position.x,playerVeh.transform.position.y+3,playerVeh.transform.position.z);
		playerVeh.transform.rotation= Quaternion.Euler(0,playerVeh.transform.localEulerAngles.y,0);
	}
}
