// Stand-in for Camera Path's animator: Play reports that the path plays; no camera moves.
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour {
	public void Play() {
		Debug.Log("Camera path " + name + " plays");
	}
}
