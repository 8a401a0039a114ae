/*
 * Splash screen that keeps the display awake, records aspect relative to 4:3, and loads the menu
 * after six seconds.
 */
using UnityEngine;

public class logoScript : MonoBehaviour {

	private float secondsPassed;
	public static float aspect, scalingFact;

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		float aspectWanted = 4.0f/3.0f;
		aspect = (float)Screen.width/(float)Screen.height;
		// A 16:9 screen gives 1.78 / 1.33 = 1.33.
		scalingFact = aspect/aspectWanted;
		runScript.gpgOutText = "sign in to google play games";
	}
	
	void FixedUpdate () {
		secondsPassed += Time.deltaTime;
		if (secondsPassed>6.0f) {
			secondsPassed = 0.0f;
			AutoFade.LoadLevel("menu",2.0f,2.0f,Color.black);
		}
	}
}
