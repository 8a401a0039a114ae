/*
 * Places and animates one chapter painting, numbered mapNum, in the map menu, driven by static
 * flags on inputScript. At start a painting whose number is below mapChoice sits off-screen at x
 * -11. The chosen painting sits at x 0, and later ones keep their scene position. Update reads
 * mapMove, mapMoveBack and mapZoom each frame and starts the MapChange tween. When MapChange
 * finishes it updates menuScript's chapter text and clears those shared flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class mapScript : MonoBehaviour {
	public int mapNum;
	
	
	private bool isAnimating;
	
	private Animator mapAnim;
	private GameObject mapSel;
	
	void Awake() {
	
		// Runs in Awake so that mapChoice is at least 1 before any painting's Start reads it.
		if (mapNum == 1 && inputScript.mapChoice < 1) {
			inputScript.mapChoice = 1;
		}
	}
	
	void Start() {

	mapAnim = GetComponent<Animator>();
	
	levelScript.isSkip = 0;

	// For example, with mapChoice 3, maps 1 and 2 start at x -11, map 3 at x 0, and map 4 stays
	// where the scene placed it.
	if (mapNum == 1) {
	mapSel = GameObject.FindGameObjectWithTag("map1");
	if (inputScript.mapChoice > 1) {
		transform.position = new Vector3 (-11, -0.7f, 0);
	}
	}
	else if (mapNum == 2) {
	mapSel = GameObject.FindGameObjectWithTag("map2");
	if (inputScript.mapChoice == 2) {
		transform.position = new Vector3 (0, -0.7f, 0);
	}
	else if (inputScript.mapChoice > 2) {
		transform.position = new Vector3 (-11, -0.7f, 0);
	}
	}
	else if (mapNum == 3) {
	mapSel = GameObject.FindGameObjectWithTag("map3");
	if (inputScript.mapChoice == 3) {
		transform.position = new Vector3 (0, -0.7f, 0);
	}
	else if (inputScript.mapChoice > 3) {
		transform.position = new Vector3 (-11, -0.7f, 0);
	}
	}
	else if (mapNum == 4) {
	mapSel = GameObject.FindGameObjectWithTag("map4");
	if (inputScript.mapChoice == 4) {
		transform.position = new Vector3 (0, -0.7f, 0);
	}
	}


	// The selection object stays hidden until a zoom-in finishes in MapChange.
	if (mapSel != null) {
	mapSel.SetActive(false);
	}

	}

	void Update() {
	
	if (inputScript.mapMove) {
	
		if (mapNum == inputScript.mapChoice) {
			// The flag stays set until the tween ends, so isAnimating keeps a new tween from
			// starting every frame.
			if (isAnimating == false) {
				StartCoroutine(MapChange (new Vector3 (0, -0.7f, 0)));
			}
		}
		
		else if (mapNum < inputScript.mapChoice) {
			if (isAnimating == false) {
				StartCoroutine(MapChange (new Vector3 (-11, -0.7f, 0)));
			}
		}
	}
	else if (inputScript.mapMoveBack) {
		
		if (mapNum == inputScript.mapChoice) {
			if (isAnimating == false) {
				StartCoroutine(MapChange (new Vector3 (0, -0.7f, 0)));
			}
		}

		else if (mapNum > inputScript.mapChoice) {
			if (isAnimating == false) {
				StartCoroutine(MapChange (new Vector3 (11, -0.7f, 0)));
			}
		}
	}
	else if (inputScript.mapZoom) {
		if (mapNum == inputScript.mapChoice && isAnimating == false) {
		
		// An x scale of exactly 1 counts as unzoomed. The animator triggers change the scale, and
		// this script only moves the position.
		if (transform.localScale.x == 1.0f) {
			inputScript.isMapZoomed = true;
			mapAnim.SetTrigger ("swivel");
			StartCoroutine(MapChange (new Vector3(0, 0, 0)));
		}
		else {
			inputScript.isMapZoomed = false;
			if (mapSel != null) {
			 mapSel.SetActive(false);
			}
			mapAnim.SetTrigger("swivel_back");
			StartCoroutine(MapChange (new Vector3(0, -0.7f, 0)));
		}
		
		}
	}

}
	
/// <summary>
/// Tweens the painting along a two-point GoKit spline from its position to focus over 1.5 seconds.
/// It uses QuintOut while zooming and QuartOut otherwise.
/// </summary>
IEnumerator MapChange (Vector3 focus) {
	
isAnimating = true;

List<Vector3> pointsMenu = new List<Vector3>() {
		this.transform.position,
		focus
	};

    GoSpline spline = new GoSpline(pointsMenu);
    

if (inputScript.mapZoom == false) {


yield return StartCoroutine(Go.to(this.transform, 1.5f, new GoTweenConfig().positionPath(spline, false, GoLookAtType.None, null)
        .setEaseType(GoEaseType.QuartOut)).waitForCompletion());
}
else {
yield return StartCoroutine(Go.to(this.transform, 1.5f, new GoTweenConfig().positionPath(spline, false, GoLookAtType.None, null)
        .setEaseType(GoEaseType.QuintOut)).waitForCompletion());

// Only a zoom toward y 0 reveals the selection object. A zoom-out back to y -0.7 leaves it hidden.
if (focus.y == 0) {	
	if (mapSel != null) {
	 mapSel.SetActive(true);
	}
}

}

if (inputScript.mapChoice == 1) {
	menuScript.menuInstance.selectText = "1. lake derravaragh";
	menuScript.menuInstance.unlockText = "Tap painting to choose chapter";
}
else if (inputScript.mapChoice == 2) {
	menuScript.menuInstance.selectText = "2. straits of moyle";
	// For example, maxLevel 20 still shows the beat-chapter-1 hint, and 21 shows the choose
	// prompt.
	if (levelScript.levelInstance.maxLevel > 20) {
		menuScript.menuInstance.unlockText = "Tap painting to choose chapter";
	}
	else {
		menuScript.menuInstance.unlockText = "Beat Chapter 1 to play";
	}
}
else if (inputScript.mapChoice == 3) {
	menuScript.menuInstance.selectText = "3. inish glora";
	if (levelScript.levelInstance.maxLevel > 40) {
		menuScript.menuInstance.unlockText = "Tap painting to choose chapter";
	}
	else {
		menuScript.menuInstance.unlockText = "Beat Chapter 2 to play";
	}
}
else if (inputScript.mapChoice == 4) {
	menuScript.menuInstance.selectText = "4. bonus chapter";
	menuScript.menuInstance.unlockText = "Collect ribbons to unlock levels";
}
	
	menuScript.menuInstance.isFadeIn = true;
	menuScript.menuInstance.isFadeOut = false;

	// These flags are shared statics, so the first painting whose tween completes clears them for
	// every painting.
	inputScript.mapMove = false;
	inputScript.mapMoveBack = false;
		inputScript.mapZoom = false;
	isAnimating = false;
}
	
	
}
