/*
 * Spins its object about its own vertical axis at speed degrees per second, but only while
 * GameLogic.isReady is true.
 */
using UnityEngine;

public class Crane : MonoBehaviour {

	public float speed = 1;
	
	void Update () {
		if (GameLogic.isReady) {
			transform.Rotate(Vector3.up * Time.deltaTime * speed, Space.Self);
		}
	}
}
