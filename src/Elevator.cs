/*
 * Moves its object up and down between StartHeight and EndHeight in local space, forever, waiting
 * two seconds at each end; the x and z positions are kept as they are.
 */
using UnityEngine;
using System.Collections;

public class Elevator : MonoBehaviour {
	
	public float StartHeight;
	public float EndHeight;
	public float speed = 0.1f;
	
	void Start () {
		transform.localPosition = new Vector3(transform.localPosition.x, StartHeight, transform.localPosition.z);
		StartCoroutine(UpDown());
	}
	
	/// <summary>
	/// After a two-second start delay, each frame moves the height by deltaTime*speed units, so
	/// with speed 0.1 and heights 0 to 1 one climb takes about ten seconds.
	/// </summary>
	IEnumerator UpDown() {
		yield return new WaitForSeconds(2);
		
		while(true) {
			for(float j = StartHeight; j <= EndHeight; j += Time.deltaTime*speed) {
				transform.localPosition = new Vector3(transform.localPosition.x, j, transform.localPosition.z);
				yield return null;
			}
			
			yield return new WaitForSeconds(2);
			
			for(float j = EndHeight; j > StartHeight; j -= Time.deltaTime*speed) {
				transform.localPosition = new Vector3(transform.localPosition.x, j, transform.localPosition.z);
				yield return null;
			}
			 
			yield return new WaitForSeconds(2);
		}
	}
}
