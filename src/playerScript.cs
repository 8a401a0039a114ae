/*
 * Moves the swan in response to ripples and water currents, and decides how each attempt ends. A
 * ripple trigger pushes the rigidbody away from the ripple's centre and flags a turn that Update
 * applies on the next frame. A current trigger adds a steady force that is divided by a brake
 * value chosen per scene. Catching objects tagged goal counts cygnets; once all are caught, or the
 * bonus round is flagged over, the catch path records unlocks, ribbon texts and bests on
 * menuScript and levelScript, saves, and hands off to a level-over screen or another scene. Boss
 * contact, Fail and the tutorial checks in Update each disable the swan's colliders and reload or
 * move on through AutoFade.
 */
using UnityEngine;

public class playerScript : MonoBehaviour {
	
	/// <summary>
	/// Every object tagged goal when Start runs. Its length is the cygnet total that cygNum and
	/// bonusNum are compared against.
	/// </summary>
	private GameObject[] goals;

	/// <summary>
	/// Vector from the last ripple to the swan. It is set on a ripple hit and turned into a facing
	/// angle by Update.
	/// </summary>
	private Vector2 moveAngle;
	/// <summary>
	/// A ripple hit sets this false, so Update rotates the swan once, marks hasMoved and sets it
	/// back to true.
	/// </summary>
	private bool moveOnce = true;

	private Animator swanAnim;

	/// <summary>
	/// These are static so other scripts can read them, and Awake resets them because static fields
	/// keep their values across scene loads.
	/// </summary>
	public static bool isOver;
	public static bool isDead;
	
	/// <summary>
	/// Filled with every CircleCollider2D on this object. Disabling them is how each ending stops
	/// further triggers.
	/// </summary>
	private Collider2D[] playerCol;

	/// <summary>
	/// Cygnets caught in this attempt. It also becomes the catch order written into a cygnet's tag
	/// and caughtNum.
	/// </summary>
	private int cygNum;
	/// <summary>
	/// Goal count taken at Start, used in the level-passed text that Fail builds.
	/// </summary>
	private int startCygNum;
	/// <summary>
	/// Ripples that have hit the swan. The tutorial checks in Update compare it with 1 and 2.
	/// </summary>
	private int ripCount;

	public static Vector2 startPos;

	/// <summary>
	/// Set from the scene name in Start. The numbers do not match the scenes: tutorial_6 sets
	/// isTut9 and tutorial_7 sets isTut8.
	/// </summary>
	private bool isTut4;
	private bool isTut5;
	private bool isTut8;
	private bool isTut9;

	/// <summary>
	/// Divisor for every current force in OnTriggerStay2D. A value of 2 halves the push, 0.5
	/// doubles it, and the default is 1.
	/// </summary>
	private float brake;

	private bool hasMoved;

	/// <summary>
	/// bonOnce makes the bonus-over collider shutdown in Update run only once.
	/// </summary>
	private bool bonOnce;
	/// <summary>
	/// Set when a bonus level's last cygnet is caught, which lets the finish branch run even when
	/// cygNum differs from goals.Length.
	/// </summary>
	private bool bonusOver;

	private menuPlayerScript thisPlayer;

	void Awake(){
		isOver = false;
		isDead = false;
	}

	// Use this for initialization
	void Start () {
		// Any scene not listed gets a brake of 1. For example, level_2-6 gets 2, so current2
		// pushes with 1.5/2 = 0.75 on each step the swan stays inside it, instead of 1.5.
		if(Application.loadedLevelName == "level_2-6"){
			brake = 2f;
		}
		else if(Application.loadedLevelName == "level_2-20" || Application.loadedLevelName == "level_2-5"){
			brake = 1.75f;
		}
		else if(Application.loadedLevelName == "level_2-14" || Application.loadedLevelName == "level_3-8"){
			brake = 1.5f;
		}
		else if(Application.loadedLevelName == "level_2-2" || Application.loadedLevelName == "level_3-9"){
			brake = 1.25f;
		}
		else if(Application.loadedLevelName == "level_2-15" || Application.loadedLevelName == "level_3-16"){
			brake = 1.15f;
		}
		else if(Application.loadedLevelName == "tutorial_6" || Application.loadedLevelName == "level_2-10" || Application.loadedLevelName == "level_2-13" || Application.loadedLevelName == "level_2-17"){
			brake = 0.5f;
		}
		else{
			brake = 1f;
		}

		startPos = transform.position;

		if(Application.loadedLevelName == "tutorial_4"){
			isTut4 = true;
		}
		else if(Application.loadedLevelName == "tutorial_5"){
			isTut5 = true;
		}
		else if(Application.loadedLevelName == "tutorial_6"){
			isTut9 = true;
		}
		else if(Application.loadedLevelName == "tutorial_7"){
			isTut8 = true;
		}

		// In these two scenes menuPlayerScript stays off during play. The finish path turns it
		// back on when levelNumber is 20 or 40.
		if(Application.loadedLevelName == "level_1-20" || Application.loadedLevelName == "level_2-20"){
			thisPlayer = transform.GetComponent<menuPlayerScript>();
			thisPlayer.enabled = false;
		}

		swanAnim = GetComponentInChildren<Animator>();

		playerCol = GetComponents<CircleCollider2D>();

		// Caught cygnets below level 61 are retagged, so this count is taken before any catch can
		// happen.
		goals = GameObject.FindGameObjectsWithTag("goal");

		startCygNum = goals.Length;

	}

	void Update () {
		// bonOver may be raised by this script's own catch path. Once it is set, the swan's
		// colliders are switched off a single time.
		if(menuScript.menuInstance.bonOver == true && bonOnce == false && playerCol != null){
			foreach(CircleCollider2D col in playerCol){
				col.enabled = false;
			}
			bonOnce = true;
		}
		// This check waits until the swan has moved and the attempt is still live. When velocity
		// is exactly zero after two or more ripples, resting at x >= -0.3 moves on to tutorial_5
		// and anything else restarts. Stopping after a single ripple also restarts.
		if(isTut4 == true && hasMoved == true && isOver == false && isDead == false){
			if(ripCount >= 2 && rigidbody2D.velocity == Vector2.zero){
				foreach(CircleCollider2D col in playerCol){
					col.enabled = false;
				}
				if(transform.position.x >= -0.3f){
					isOver = true;
					AutoFade.LoadLevel("tutorial_5",3.0f,1f,Color.black);
					isTut4 = false;
					// Clears the failure counter that Fail increments.
					levelScript.isSkip = 0;
				}
				else{
					isOver = true;
					AutoFade.LoadLevel(Application.loadedLevelName,1.0f,0.5f,Color.black);
				}
			}
			else if(rigidbody2D.velocity == Vector2.zero && ripCount == 1){
				foreach(CircleCollider2D col in playerCol){
					col.enabled = false;
				}
				isOver = true;
				AutoFade.LoadLevel(Application.loadedLevelName,1.0f,0.5f,Color.black);
			}
		}
		
		// In tutorial_5, coming to rest after two or more ripples without finishing restarts the
		// scene.
		if(isTut5 == true && hasMoved == true && isOver == false && isDead == false && ripCount >= 2 && rigidbody2D.velocity == Vector2.zero){
			foreach(CircleCollider2D col in playerCol){
				col.enabled = false;
			}
			isOver = true;
			AutoFade.LoadLevel(Application.loadedLevelName,1.0f,0.5f,Color.black);
		}

		// This check has no isOver test. Clearing isTut8 is what stops the load from being
		// repeated on later frames.
		if(isTut8 == true && hasMoved == true && ripCount >= 1 && rigidbody2D.velocity == Vector2.zero){
			foreach(CircleCollider2D col in playerCol){
				col.enabled = false;
			}
			
			isOver = true;
			AutoFade.LoadLevel("level_3-1",3.0f,2.5f,Color.black);
			isTut8 = false;
			levelScript.isSkip = 0;
		}

		if(moveOnce == false){
			// Atan2 gives the heading of moveAngle in degrees. For example, a push straight right
			// (1,0) gives 0, so the z rotation becomes 90.
			float thisAngle = Mathf.Atan2(moveAngle.y,moveAngle.x)*Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler(new Vector3(0,0,thisAngle+90));
			hasMoved = true;
			moveOnce = true;
		}
	}
	
	/// <summary>
	/// Each tag is tested separately, so one contact can run more than one branch.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "ripple"){//hit ripple
			ripCount++;
			// Below level 61 the ripple's own collider is disabled so it cannot trigger again.
			// From level 61 on, collisions between it and each swan collider are ignored instead.
			if(menuScript.menuInstance.levelNumber < 61){
				other.gameObject.GetComponent<CircleCollider2D>().enabled = false;
			}
			else{
				foreach(CircleCollider2D col in playerCol){
					Physics2D.IgnoreCollision(other.gameObject.transform.GetComponent<Collider2D>(),col);
				}
			}
			// The push falls off linearly and is zero at 3 units or more: moveAngle/distance is a
			// unit direction, scaled by (3-distance)*150. A ripple 1 unit away gives a force of
			// 300, and one 2.5 units away gives 75.
			float ripPoints = 150;
			moveAngle = this.transform.position - other.transform.position;
			float distance = Vector2.Distance(this.transform.position,other.transform.position);
			if(distance > 3){
				distance = 3;
			}
			rigidbody2D.AddForce(new Vector2((moveAngle.x/distance)*(((3-distance)*ripPoints)),(moveAngle.y/distance)*((ripPoints*(3-distance)))));
			// Hands the new direction to Update for the one-time rotation.
			moveOnce = false;
		}
		if(other.tag == "fail"){//hit fail
			Fail();
		}
		if(other.tag == "goal"){//hit cygnet
			cygNum++;
			// bonusNum is kept on menuScript and rises with every catch, alongside this script's
			// own cygNum.
			menuScript.menuInstance.bonusNum++;
			if(menuScript.menuInstance.levelNumber < 61){
				// The caught cygnet is retagged with its catch order, so the second catch gets tag
				// "2" and no longer matches goal.
				other.tag = cygNum.ToString();
			}
			if(other.GetComponent<followScript>().isGold1 == true){//gold cygnet caught
				levelScript.levelInstance.isGold1Caught = true;
			}
			else if(other.GetComponent<followScript>().isGold2 == true){
				levelScript.levelInstance.isGold2Caught = true;
			}
			else if(other.GetComponent<followScript>().isGold3 == true){
				levelScript.levelInstance.isGold3Caught = true;
			}
			// From level 61 up, catching as many cygnets as there are goals ends the bonus round.
			// Below level 60, bonusNum reaching the goal count while cygNum has not counts as a
			// failure.
			if(menuScript.menuInstance.levelNumber > 60 && goals.Length == menuScript.menuInstance.bonusNum){
				menuScript.menuInstance.bonOver = true;
				bonusOver = true;
			}
			else if(menuScript.menuInstance.levelNumber < 60 && goals.Length == menuScript.menuInstance.bonusNum && goals.Length != cygNum){
				Fail();
			}
			
			// Finish path: it runs once every goal is caught, or when a bonus round has just
			// ended.
			if(goals.Length == cygNum || bonusOver == true){
				if(menuScript.menuInstance.levelNumber == 20 || menuScript.menuInstance.levelNumber == 40){
					if(thisPlayer != null){
						thisPlayer.enabled = true;
					}
					if(menuScript.menuInstance.levelNumber == 20){
						GPG.gpg_instance.UnlockAcheivement("ripple_a");
					}
					else if(menuScript.menuInstance.levelNumber == 40){
						GPG.gpg_instance.UnlockAcheivement("ripple_fc");
					}
				}

				if(Application.loadedLevel < Application.levelCount){
					foreach(CircleCollider2D col in playerCol){
						col.enabled = false;
					}
					
					isOver = true;

					if(menuScript.menuInstance.levelNumber >= 1 && levelScript.levelInstance != null){

						if(levelScript.levelInstance != null){
							// Unlocks the next level, but only up to 60. Finishing level 12 raises
							// maxLevel to 13 if it was lower.
							if(levelScript.levelInstance.maxLevel < (menuScript.menuInstance.levelNumber+1) && menuScript.menuInstance.levelNumber <= 60){
								levelScript.levelInstance.maxLevel = menuScript.menuInstance.levelNumber+1;
							}
						}
						
						levelScript.isSkip = 0;
						
						// Gap between the level's tap target and the taps used. For example, a
						// target of 5 with 7 taps gives 2 and a subTag of "by 2 taps"; a gap of 0
						// leaves subTag empty.
						int resultCount = Mathf.Abs(levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] - inputScript.tapCount);
						string subTag;
						if(resultCount == 0){
							subTag = string.Empty;
						}
						else if(resultCount == 1){
							subTag = "by "+resultCount+" tap";
						}
						else{
							subTag = "by "+resultCount+" taps";
						}
						
						// Green ribbon for taps. A best of 0 means none is stored, so the ribbon
						// is won when taps do not exceed the target. A stored best at or under the
						// target means it was earned before, and beating that best reports a
						// record margin of best minus taps. Otherwise the result is judged against
						// the target again.
						if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] == 0 && levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] >= inputScript.tapCount){
							menuScript.menuInstance.greenText = "success!\nchallenge beaten "+subTag;
							menuScript.menuInstance.isGreenActive = true;
						}
						else if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] == 0 && levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] < inputScript.tapCount){
							menuScript.menuInstance.greenText = "Unsuccessful\n"+subTag;
							menuScript.menuInstance.isGreenActive = false;
						}
						else if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] <= levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] <= inputScript.tapCount){
							menuScript.menuInstance.greenText = "Already earned";
							menuScript.menuInstance.isGreenActive = true;
						}
						else if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] <= levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] > inputScript.tapCount){
							resultCount = levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] - inputScript.tapCount;
							menuScript.menuInstance.greenText = "Already earned, new record by "+resultCount+(resultCount == 1 ? " tap" : " taps");
							menuScript.menuInstance.isGreenActive = true;
						}
						else if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] > levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] >= inputScript.tapCount){
							menuScript.menuInstance.greenText = "success!\nchallenge beaten "+subTag;
							menuScript.menuInstance.isGreenActive = true;
						}
						else if(levelScript.levelInstance.tapCounts[menuScript.menuInstance.levelNumber] < inputScript.tapCount){
							menuScript.menuInstance.greenText = "Unsuccessful\n"+subTag;
							menuScript.menuInstance.isGreenActive = false;
						}
						
						// Blue ribbon for time, using the same branch layout as the taps ribbon.
						// Success needs the level's stored time to be at least challengTime; for
						// example, 30 against 24.5 reports "beaten by 5.5 secs".
						if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] == 0 && levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] >= menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "success!\nchallenge beaten by "+(levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber]-menuScript.menuInstance.challengTime).ToString("F1")+" secs";
							menuScript.menuInstance.isBlueActive = true;
						}
						else if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] == 0 && levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] < menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "Unsuccessful\ntoo slow by "+(menuScript.menuInstance.challengTime-levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber]).ToString("F1")+" secs";
							menuScript.menuInstance.isBlueActive = false;
						}
						else if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] <= levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] <= menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "Already earned";
							menuScript.menuInstance.isBlueActive = true;
						}
						else if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] <= levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] > menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "Already earned, new record by "+(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber]-menuScript.menuInstance.challengTime).ToString("F1")+" secs";
							menuScript.menuInstance.isBlueActive = true;
						}
						else if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] > levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] && levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] >= menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "success!\nchallenge beaten by "+(levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber]-menuScript.menuInstance.challengTime).ToString("F1")+" secs";
							menuScript.menuInstance.isBlueActive = true;
						}
						else if(levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber] < menuScript.menuInstance.challengTime){
							menuScript.menuInstance.blueText = "Unsuccessful\ntoo slow by "+(menuScript.menuInstance.challengTime-levelScript.levelInstance.levelTimes[menuScript.menuInstance.levelNumber]).ToString("F1")+" secs";
							menuScript.menuInstance.isBlueActive = false;
						}
						
						// A value of 0 means no best yet, so the first finish always stores its
						// taps.
						if(levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] == 0 || levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] > inputScript.tapCount){
							levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber] = inputScript.tapCount;
						}
						
						if(levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] == 0 || levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] > menuScript.menuInstance.challengTime){
							levelScript.levelInstance.bestTimes[menuScript.menuInstance.levelNumber] = menuScript.menuInstance.challengTime;
						}

						// The red ribbon is always earned on this path, because every cygnet was
						// caught.
						menuScript.menuInstance.isRedActive = true;
						menuScript.menuInstance.redText = "success!\nall cygnets found";
						// Below level 61 only a higher cygnet count replaces the best. From 61 on,
						// bonusNum overwrites it.
						if(cygNum > levelScript.levelInstance.bestCyg[menuScript.menuInstance.levelNumber] && menuScript.menuInstance.levelNumber < 61){
							levelScript.levelInstance.bestCyg[menuScript.menuInstance.levelNumber] = cygNum;
						}
						else if(menuScript.menuInstance.levelNumber >= 61){
							levelScript.levelInstance.bestCyg[menuScript.menuInstance.levelNumber] = menuScript.menuInstance.bonusNum;
						}
					}

					// isSaveOnce is set after saving, so later calls skip RippleSave for as long
					// as it stays true.
					if(menuScript.menuInstance.levelNumber >= 1 && menuScript.menuInstance.levelNumber <= 65 && menuScript.menuInstance.isSaveOnce == false){
						levelScript.levelInstance.RippleSave();
						menuScript.menuInstance.isSaveOnce = true;
					}
					
					// The level-over screen takes priority, then the tutorial routes, then the
					// next scene by build index.
					if(menuScript.menuInstance.isLevelPlay){
						menuScript.menuInstance.isLevelPlay = false;
						menuScript.menuInstance.isLevelOver = true;
						menuScript.menuInstance.titleTimer = 0.5f;
					}
					else if(menuScript.menuInstance.isTut3 == true){
						levelScript.storyCounter = 4;
						AutoFade.LoadLevel("story",2.0f,1f,Color.black);
					}
					else if(menuScript.menuInstance.isTut5 == true){
						AutoFade.LoadLevel("level_1-11",3.0f,2.5f,Color.black);
					}
					else if(Application.loadedLevelName == "tutorial_6"){
						AutoFade.LoadLevel("level_2-1",3.0f,2.5f,Color.black);
					}
					else if(Application.loadedLevelName == "tutorial_7"){
						AutoFade.LoadLevel("level_3-1",3.0f,2.5f,Color.black);
					}
					else if(Application.loadedLevel < Application.levelCount-1){
						AutoFade.LoadLevel(Application.loadedLevel+1,2.0f,1.5f,Color.black);
					}
				}
			}
			// Runs after every catch: it turns off the cygnet's collider and marks it caught with
			// its order number.
			other.gameObject.GetComponent<followScript>().cygCol.enabled = false;
			other.gameObject.GetComponent<followScript>().isCaught = true;
			other.gameObject.GetComponent<followScript>().caughtNum = cygNum;
		}
		// Touching a boss kills the swan and reloads the same scene after the fade.
		if(other.tag == "boss"){//player is dead
			swanAnim.SetTrigger("die");
			isOver = true;
			isDead = true;
			foreach(CircleCollider2D col in playerCol){
				col.enabled = false;
			}
			AutoFade.LoadLevel(Application.loadedLevelName,3.0f,2f,Color.black);
		}
	}

	/// <summary>
	/// Currents push only during level play or in tutorial_6. Each tag is a fixed direction divided
	/// by brake; the diagonal ones apply 1/brake on both axes, a length of about 1.41/brake.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll){		
		if(menuScript.menuInstance.isLevelPlay == true || isTut9 == true){
			if(coll.tag == "current"){
				rigidbody2D.AddForce(new Vector2(0f,-1f/brake));
			}
			if(coll.tag == "current2"){
				rigidbody2D.AddForce(new Vector2(1.5f/brake,0f));
			}
			if(coll.tag == "current3"){
				rigidbody2D.AddForce(new Vector2(-1.5f/brake,0f));
			}
			if(coll.tag == "current4"){
				rigidbody2D.AddForce(new Vector2(0f,1f/brake));
			}
			if(coll.tag == "current5"){//up right
				rigidbody2D.AddForce(new Vector2(1f/brake,1f/brake));
			}
			if(coll.tag == "current6"){//bottom left
				rigidbody2D.AddForce(new Vector2(-1f/brake,-1f/brake));
			}
			if(coll.tag == "current7"){//bottom right
				rigidbody2D.AddForce(new Vector2(1f/brake,-1f/brake));
			}
			if(coll.tag == "current8"){//up left
				rigidbody2D.AddForce(new Vector2(-1f/brake,1f/brake));
			}
		}
	}

	/// <summary>
	/// Ends the attempt as a death and raises isSkip, which every pass resets to 0. On numbered
	/// levels, catching fewer cygnets than cygCounts requires, or any level from 61 up, reloads the
	/// scene. Otherwise the level still counts as passed, but with no ribbons: the next level is
	/// unlocked, bestCyg is updated, and the game saves and shows the level-over screen.
	/// </summary>
	public void Fail(){
		levelScript.isSkip++;
		swanAnim.SetTrigger("die");
		isOver = true;
		isDead = true;

		foreach(CircleCollider2D col in playerCol){
			col.enabled = false;
		}

		if(menuScript.menuInstance.isTut == true || menuScript.menuInstance.isTut4 == true){
			AutoFade.LoadLevel(Application.loadedLevelName,1.0f,0.5f,Color.black);
		}

		// In tutorial_5, dying with no cygnet restarts the scene, while dying after catching one
		// continues to level_1-11.
		if(menuScript.menuInstance.isTut5 == true){
			if(cygNum == 0){
				AutoFade.LoadLevel(Application.loadedLevelName,1.0f,0.5f,Color.black);
			}
			else{
				AutoFade.LoadLevel("level_1-11",3.0f,2.5f,Color.black);
			}
		}
		
		if(menuScript.menuInstance.levelNumber > 0){
			if(cygNum < levelScript.levelInstance.cygCounts[menuScript.menuInstance.levelNumber] || menuScript.menuInstance.levelNumber >= 61){
				if(menuScript.menuInstance.isTut == false || menuScript.menuInstance.isTut4 == false || menuScript.menuInstance.isTut5 == false || menuScript.menuInstance.levelNumber >= 61){
					AutoFade.LoadLevel(Application.loadedLevelName,3.0f,2f,Color.black);
				}
			}
			else if(Application.loadedLevel < Application.levelCount-1){
				if(levelScript.levelInstance != null){
					if(levelScript.levelInstance.maxLevel < (menuScript.menuInstance.levelNumber+1) && menuScript.menuInstance.levelNumber <= 60){
						levelScript.levelInstance.maxLevel = menuScript.menuInstance.levelNumber+1;
					}
				}
				
				levelScript.isSkip = 0;
				
				menuScript.menuInstance.redText = string.Empty;
				menuScript.menuInstance.greenText = string.Empty;
				// Only blue text is filled, so for example "3 of 5 cygnets found" shows with "No
				// ribbons earned".
				menuScript.menuInstance.blueText = "\nLevel Passed\n\n"+cygNum+" of "+startCygNum+" cygnets found\n\nNo ribbons earned";

				if(cygNum > levelScript.levelInstance.bestCyg[menuScript.menuInstance.levelNumber] && menuScript.menuInstance.levelNumber < 61){
					levelScript.levelInstance.bestCyg[menuScript.menuInstance.levelNumber] = cygNum;
				}

				if(menuScript.menuInstance.levelNumber >= 1 && menuScript.menuInstance.levelNumber <= 65 && menuScript.menuInstance.isSaveOnce == false){
					levelScript.levelInstance.RippleSave();
					menuScript.menuInstance.isSaveOnce = true;
				}

				if(menuScript.menuInstance.isLevelPlay){
					menuScript.menuInstance.isLevelPlay = false;
					menuScript.menuInstance.isLevelOver = true;
					// Gives a longer title delay than the finish path's 0.5.
					menuScript.menuInstance.titleTimer = 1f;
				}
			}
		}
	}
}
