/*
 * While GameLogic.isReady is set, moves its object straight toward target at speed units per
 * second; MoveTowards stops on the target and never passes it.
 */
using UnityEngine;

public class EnemyVehicle : MonoBehaviour {
	
	public Transform target;
	public float speed = 2;
	
	void Start () {
	
	}
	
	void Update () {

		if ( GameLogic.isReady) {
			transform.position = Vector3.MoveTowards(transform.position, target.position, Time.deltaTime * speed); 
		}
	}
}
