/*
 * Keeps the screen from sleeping, fades the splash texture in, then loads the scene named
 * Level1Name.
 */
using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {

	public UITexture textureSplash;
	public string Level1Name;
	public float Delay = 1;
	
	
	void Awake() {
		textureSplash.alpha = 0;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start () {
		StartCoroutine(SplashAndLoadGame());
	}
	
	IEnumerator SplashAndLoadGame() {
		// Alpha follows the elapsed seconds from 0 up to Delay, then the script waits Delay more
		// seconds, so with Delay 1 the splash takes about two seconds.
		for(float i=0;i<Delay;i+=Time.deltaTime) {
			textureSplash.alpha = i;
			yield return null;
		}
		
		yield return new WaitForSeconds(Delay);
		Application.LoadLevel(Level1Name);
	}
}
