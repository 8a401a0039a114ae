/*
 * Turns the first touch of each frame into an action chosen by whichever mode flag on
 * menuScript.menuInstance is set, checked in a fixed else-if order so only the first match gets
 * the touch. In play a tap drops a Ripple where the finger lands. In the three tutorials only taps
 * inside set zones count, and they place ripples at fixed points. On the title and level menus a
 * tap starts a scene load or a camera zoom, on map select it steps between four maps or loads the
 * chosen level, and in the story it skips ahead. Most static fields are shared tap and map-select
 * state and are reset in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class inputScript : MonoBehaviour {
	
	public GameObject Ripple;
	public GameObject rippleEffect;
	
	/// <summary>
	/// Counts time after the first tap in tutorial 5; the second tap is only accepted once this
	/// reaches 0.8 seconds.
	/// </summary>
	float tapTimer;
	bool tutor5;
	bool isAnimating;
	
	public static bool isChoice;
	/// <summary>
	/// Map index from 1 to 4; it is set from maxLevel on the title menu and stepped by edge taps on
	/// the select screen.
	/// </summary>
	public static int mapChoice;
	public static bool mapMove;
	public static bool mapZoom;
	public static bool mapMoveBack;
	public static bool isMapZoomed;
	/// <summary>
	/// Counts taps in play and in tutorials 4 and 5; the tutorial checks in Update read it.
	/// </summary>
	public static int tapCount;
	
	GameObject finger;
	GameObject finger1;
	GameObject finger2;
	
	/// <summary>
	/// Camera z target for the level-menu zoom; earlier level ranges sit farther back.
	/// </summary>
	float zoomDist;
	/// <summary>
	/// Every ripple spawns at z -3.
	/// </summary>
	float ripHeight;
	float tutTimer;
	
	// current input.
	void Start() {
		tutTimer = 0.0f;
		ripHeight = -3;
		tapCount = 0;
		isMapZoomed = false;
		isChoice = false;
		mapMove = false;
		mapMoveBack = false;
		mapZoom = false;
		finger = GameObject.FindGameObjectWithTag("finger");
		finger1 = GameObject.FindGameObjectWithTag("finger1");
		finger2 = GameObject.FindGameObjectWithTag("finger2");
		if (finger2 != null) {
			finger2.SetActive(false);
		}
		if (Application.loadedLevelName == "tutorial_5") {
			tutor5 = true;
		}
		// Levels 40 and up zoom to -5, levels 21 to 39 to -7.5, and level 20 or lower to -9.5.
		if (menuScript.menuInstance.levelNumber >= 40) {
			zoomDist = -5.0f;
		} else if (menuScript.menuInstance.levelNumber < 40 && menuScript.menuInstance.levelNumber > 20) {
			zoomDist = -7.5f;
		} else {
			zoomDist = -9.5f;
		}
	}
	
	// TUTORIAL #4 //
	// self explanitory. it just kinda shows where you shouldb be.
	/////////////////
	
	// TUTORIAL #5 //
	// a hack. 
	//// basically just a bunch of time based stuff. left a few comments on things i was not 100% sure would work well.
	/////////////////
	void Update () {
		// In tutorial 4, the time between the first and second tap picks the message: under 0.9 s
		// gets praise, 0.9 s or more gets "too slow". The timer stops counting once tapCount
		// passes 1.
		if (menuScript.menuInstance.isTut4) {
			if (tapCount == 1) {
				tutTimer += Time.deltaTime;
			}
			if (tapCount >= 2 && tutTimer >= 0.9f) {
				menuScript.menuInstance.tutText = "TOO SLOW\ntry and hit the second tap earlier\n\n";
			} else if (tapCount >= 2 && tutTimer < 0.9f) {
				menuScript.menuInstance.tutText = "perfect\nwell done\n\n";
			}
		}
		if (tutor5) {
			if (tapCount == 1) {
				tapTimer += Time.deltaTime;
			}
			// 0.8 s after the first tap the second finger hint appears, and tutor5 goes false so
			// this only happens once.
			if (tapTimer >= 0.8f) {
				if (finger2 != null) {
					finger2.SetActive(true);
				}
				tutor5 = false;
			}
		}
		
		
		// Only touch 0 is read, and only in its Began phase, so each new touch is handled once.
		if (Input.touchCount > 0) { // actual input
			Touch touch = Input.GetTouch(0);
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(touch.position);
			if (touch.phase == TouchPhase.Began) {
				if (menuScript.menuInstance.isLevelPlay) { // for the game
					if (!playerScript.isOver) {
						// After playerScript.isOver a tap still makes a ripple and a sound but is
						// no longer counted.
						tapCount++;
					}
					
					Instantiate(Ripple, new Vector3 (touchPos.x, touchPos.y, ripHeight), Quaternion.identity); // give the ripple
					if (SoundEffectsHelper.Instance != null) {
						SoundEffectsHelper.Instance.MakeDripSound(); // audio
					}
				}
				else if (menuScript.menuInstance.isTut) { // for the initial tut
					// The first tutorial only accepts taps left of the player start, right of x -3
					// and within 0.35 of the player's height; the ripple always spawns at (-2.5,
					// 0), wherever the touch landed.
					if (!AutoFade.Fading && touchPos.x < playerScript.startPos.x && touchPos.x > -3.0f && touchPos.y >= playerScript.startPos.y - 0.35f && touchPos.y <= playerScript.startPos.y + 0.35f) { 
						Instantiate(Ripple, new Vector3 (-2.5f, 0.0f, ripHeight), Quaternion.identity);
						if (SoundEffectsHelper.Instance != null) {
							SoundEffectsHelper.Instance.MakeDripSound();
						}
						if (finger != null) {
							Destroy(finger.gameObject);
						}
					}
				}
				else if (!AutoFade.Fading && menuScript.menuInstance.isTut4) { // for the second tut
					// Tutorial 4 takes exactly two taps in the player's row: the first at x -3.25
					// or less, the second at x 2.75 or more. Each tap spawns its ripple at a fixed
					// point and swaps the finger hints.
					if (touchPos.y >= playerScript.startPos.y - 0.35f && touchPos.y <= playerScript.startPos.y + 0.35f && tapCount < 2) {
						if (tapCount == 0) {
							if (touchPos.x <= -3.25f) {
								tapCount++;
								Instantiate(Ripple, new Vector3 (-3.75f, 0.8f, ripHeight), Quaternion.identity);
								if (SoundEffectsHelper.Instance != null) {
									SoundEffectsHelper.Instance.MakeDripSound();
								}
								if (finger1 != null) {
									Destroy (finger1.gameObject);
								}
								if (finger2 != null) {
									finger2.SetActive(true);
								}
							}
						} else if (tapCount == 1 && touchPos.x >= 2.75f) {
							tapCount++;
							Instantiate(Ripple, new Vector3 (3.25f, 0.8f, ripHeight), Quaternion.identity);
							if (SoundEffectsHelper.Instance != null) {
								SoundEffectsHelper.Instance.MakeDripSound();
							}
							if (finger2 != null) {
								Destroy (finger2.gameObject);
							}
						}
					}
				}
				else if (!AutoFade.Fading && menuScript.menuInstance.isTut5) { // for the third tut
					// Tutorial 5 widens the accepted band to 1.5 below and 0.35 above the start
					// height. The first tap must be left of the start, and the second must be
					// right of it and land after the 0.8 s wait; unlike the other tutorial taps,
					// the second ripple goes where the finger is.
					if (touchPos.y >= playerScript.startPos.y - 1.5f && touchPos.y <= playerScript.startPos.y + 0.35f && tapCount < 2) {
						if (tapCount == 0) {
							if (touchPos.x <= playerScript.startPos.x) {
								tapCount++;
								Instantiate(Ripple, new Vector3 (-4.5f, 1.15f, ripHeight), Quaternion.identity);
								if (SoundEffectsHelper.Instance != null) {
									SoundEffectsHelper.Instance.MakeDripSound();
								}
								if (finger1 != null) {
									Destroy (finger1.gameObject);
								}
							}
						} else if (tapCount == 1 && tapTimer >= 0.8f && touchPos.x >= playerScript.startPos.x) { // the wait time is for the current. not too impportat
							tapCount++;
							Instantiate(Ripple, new Vector3 (touchPos.x, touchPos.y, ripHeight), Quaternion.identity);
							if (SoundEffectsHelper.Instance != null) {
								SoundEffectsHelper.Instance.MakeDripSound();
							}
							if (finger2 != null) {
								Destroy (finger2.gameObject);
							}
						}
					}
				}
				else if (menuScript.menuInstance.isLevelMenu && !AutoFade.Fading) {
					if (touchPos.x <= 1.5f && touchPos.x >= -1.5f && touchPos.y >= 2.0f) { // these are misplaced buttons. don ot worry.
					}
					else if (touchPos.x >= 3.5f && touchPos.y >= 2.0f) {
					}
					else { // the menu movement transition
						menuScript.menuInstance.isButtons = true;
						menuScript.menuInstance.isFadeIn = false;
						menuScript.menuInstance.isFadeOut = true;
						// isAnimating stops a second tap from starting another zoom while one is
						// running, but the fade flags are set on every such tap.
						if (!isAnimating) {
							StartCoroutine (MenuZoom(new Vector3 (0, 0, zoomDist)));
						}
					}
				}
				else if (menuScript.menuInstance.isMenu && !runScript.isSettings) {
					if (touchPos.x >= 1.0f && touchPos.y >= 1.5f) {
					}
					else if (touchPos.x <= -1.0f && touchPos.y >= 1.5f) {
					}
					else {
						if (!AutoFade.Fading) {
							// if first time, go to tut
							if(levelScript.levelInstance.maxLevel <= 1) {
								AutoFade.LoadLevel(Application.loadedLevel + 1, 3.0f, 2.5f, Color.black);
							} else { // otherwise go to select menu
								if (levelScript.levelInstance.maxLevel <= 20) {
									mapChoice = 1;
								} else if (levelScript.levelInstance.maxLevel > 20 && levelScript.levelInstance.maxLevel <= 40) {
									mapChoice = 2;
								} else if (levelScript.levelInstance.maxLevel > 40 && levelScript.levelInstance.maxLevel <= 60) {
									mapChoice = 3;
								} else if (levelScript.levelInstance.maxLevel > 60) {
									mapChoice = 4;
								}
								AutoFade.LoadLevel("level_select", 3f, 0.5f, Color.black);
							}
						}
					}
				}
				else if (menuScript.menuInstance.isSelect) {
					if (!isMapZoomed) {
						// if sliding, keep sliding.
						if (!mapMove && !mapMoveBack && !mapZoom) {
							// With no slide or zoom running, a tap at the right edge (x 3.5 or
							// more, y within 1 of centre) moves to the next map and one at the
							// left edge moves back. Going past map 1 or map 4 returns to the title
							// menu, and any other tap sets mapZoom.
							if (mapChoice >= 1 && mapChoice < 4 && touchPos.x >= 3.5f && touchPos.y >= -1.0f && touchPos.y <= 1.0f && !isMapZoomed) {
								mapChoice++;
								mapMove = true;
								menuScript.menuInstance.isFadeIn = false;
								menuScript.menuInstance.isFadeOut = true;
							} else if (mapChoice <= 4 && mapChoice > 1 && touchPos.x <= -3.5f && touchPos.y >= -1.0f && touchPos.y <= 1.0f && !isMapZoomed) {
								mapChoice--;
								mapMoveBack = true;
								menuScript.menuInstance.isFadeIn = false;
								menuScript.menuInstance.isFadeOut = true;
							}else if (mapChoice == 1 && touchPos.x <= -3.5f && touchPos.y >= -1.0f && touchPos.y <= 1.0f && !isMapZoomed) {
								AutoFade.LoadLevel("menu", 0.5f, 2.5f, Color.black);
							}else if (mapChoice == 4 && touchPos.x >= 3.5f && touchPos.y >= -1.0f && touchPos.y <= 1.0f && !isMapZoomed) {
								AutoFade.LoadLevel("menu", 0.5f, 2.5f, Color.black);
							}else {
								mapZoom = true;
							}
						}
					}else {
						// Once zoomed in, a tap at y 2 or above sets mapZoom again.
						if (touchPos.y >= 2.0f) {
							mapZoom = true;
						}

						// The level cube is picked with a 3D raycast from Input.mousePosition, so
						// only objects with 3D colliders and a selectScript whose isOk is set
						// respond.
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit hit;
						if(Physics.Raycast(ray,out hit)){
							selectScript cubeHit = hit.transform.GetComponent<selectScript>();
							if(cubeHit != null && cubeHit.isOk) {
								cubeHit.isEnded = true;
								isChoice = true;
								levelScript.isChallenge = false;
								// Levels 20, 40 and 60 go to the story scene with counters 8, 13
								// and 17. Levels 21 and 41 go to tutorials 6 and 7 only while
								// maxLevel has not passed them. Everything else loads scene index
								// number plus firstLevel; for example, number 5 with firstLevel 10
								// loads scene 15.
								if (cubeHit.number == 20) {
									levelScript.storyCounter = 8;
									AutoFade.LoadLevel("story", 2f, 2.5f, Color.black);
								}else if (cubeHit.number == 21 && levelScript.levelInstance.maxLevel < 22) {
									AutoFade.LoadLevel("tutorial_6", 2f, 2.5f, Color.black);
								}else if (cubeHit.number == 40) {
									levelScript.storyCounter = 13;
									AutoFade.LoadLevel("story", 2f, 2.5f, Color.black);
								}else if (cubeHit.number == 41 && levelScript.levelInstance.maxLevel < 42) {
									AutoFade.LoadLevel("tutorial_7", 2f, 2.5f, Color.black);
								}else if (cubeHit.number == 60) {
									levelScript.storyCounter = 17;
									AutoFade.LoadLevel("story", 2f, 2.5f, Color.black);
								}else {
									AutoFade.LoadLevel(cubeHit.number + levelScript.levelInstance.firstLevel, 2f, 2.5f, Color.black);
								}
							}
						}
					}
				}
				else if (menuScript.menuInstance.isStory && !AutoFade.Fading && menuScript.menuInstance.maxTaps > 0) {
					menuScript.menuInstance.isFadeIn = false;
					menuScript.menuInstance.isFadeOut = true;
					// The story skip only works while maxTaps is above zero; it swaps the fade
					// flags and sets titleTimer to 45.
					menuScript.menuInstance.titleTimer = 45.0f;
				}
			}
		}
	}

	/// <summary>
	/// Tweens this transform from where it is to zoom along a two-point spline over 0.5 s with
	/// linear easing and waits for it to finish. Only then does it switch level-menu mode off and
	/// play mode on, so taps during the tween are still handled as level-menu taps.
	/// </summary>
	IEnumerator MenuZoom(Vector3 zoom) { // the corutine tween stuff
		isAnimating = true;
		List<Vector3> pointsMenu = new List<Vector3> {
			transform.position,
			zoom,
		};
		GoSpline spline = new GoSpline(pointsMenu);
		
		yield return StartCoroutine(Go.to(transform, 0.5f, new GoTweenConfig().positionPath(spline).setEaseType(GoEaseType.Linear)).waitForCompletion());

		menuScript.menuInstance.isLevelMenu = false;
		menuScript.menuInstance.isLevelPlay = true;
		isAnimating = false;
	}
}
