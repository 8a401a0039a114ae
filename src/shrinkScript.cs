using UnityEngine;

public class shrinkScript : MonoBehaviour {

	private Vector3 shrink;
	private float shrinkRate = 0.005f;
	public bool isCygnet;
	public bool isObMovingLeft;
	public bool isObMovingUp;
	public bool isObMovingDown;
	public bool isObMovingRight;
	public bool isBoss;
	public bool isBossLevel;
	private menuPlayerScript goal;
	private bool isReady;
	private float obSpeed;
	private float bossLength;
	
	// Use this for initialization
	void Start () {
	
		obSpeed = 1.1f;
		
		if(isBossLevel && levelScript.isMazeBeaten) {
		
			Destroy(gameObject);
			
		}//end if
		
		if(isBoss) {
		
			goal = GetComponent<menuPlayerScript>();
			
			if(!levelScript.isMazeBeaten) {
			
				goal.enabled = false;
				
			} else {
			
				isBoss = false;
			
			}//end if
		
		}//end if
		
		if(Application.loadedLevelName != "level_1-20" && Application.loadedLevelName != "level_2-20") {
		
			isObMovingUp = false;
			isObMovingDown = false;
			isObMovingLeft = false;
			isObMovingRight = false;
		
		}//end if
		
		if(Application.loadedLevelName == "level_1-20") {
		
			bossLength = 25f;
		
		}//end if
		else if(Application.loadedLevelName == "level_2-20") {
		
			bossLength = 30f;
		
		}//end elif
	}//end start
	
	// Update is called once per frame
	void Update () {
	
		if(!isCygnet && playerScript.isOver) {
		
			shrinkRate += 0.002f;
		
			//have the obstacles shrink from the effects of the bubble
			shrink = new Vector3(transform.localScale.x - shrinkRate,
				transform.localScale.y - shrinkRate, transform.localScale.z - shrinkRate);
			
			transform.localScale = shrink;

			//if the obstacle gets too small, delete it
			if(transform.localScale.x <= 0.0f || transform.localScale.y <= 0.0f) {
		
				Destroy(gameObject);
			
			}//end if

		}//end if
		else if(isCygnet && playerScript.isOver && playerScript.isDead) {
		
			shrinkRate += 0.002f;
		
			//have the obstacles shrink from the effects of the bubble
			shrink = new Vector3(transform.localScale.x - shrinkRate,
				transform.localScale.y - shrinkRate, transform.localScale.z - shrinkRate);
			
			transform.localScale = shrink;

			//if the obstacle gets too small, delete it
			if(transform.localScale.x <= 0.0f || transform.localScale.y <= 0.0f) {
		
				Destroy(gameObject);
			
			}//end if

		}//end elif
		
		if(isObMovingLeft && menuScript.menuInstance.isLevelPlay) {
		
			transform.Translate(-Vector3.up * Time.deltaTime * obSpeed);
			
			if(transform.position.x <= -8) {
			
				Destroy(gameObject);
			
			}//end if
		
		}//end if
		else if(isObMovingUp && menuScript.menuInstance.isLevelPlay) {
		
			transform.Translate(-Vector3.right * Time.deltaTime * obSpeed);
			
			if(transform.position.x <= -8) {
			
				Destroy(gameObject);
			
			}//end if
		
		}//end elif
		else if(isObMovingRight && menuScript.menuInstance.isLevelPlay) {
		
			transform.Translate(Vector3.up * Time.deltaTime * obSpeed);
			
			if(transform.position.x <= -8) {
			
				Destroy(gameObject);
			
			}//end if
		
		}//end elif
		else if(isObMovingDown && menuScript.menuInstance.isLevelPlay) {
		
			transform.Translate(Vector3.right * Time.deltaTime * obSpeed);
			
			if(transform.position.x <= -8) {
			
				Destroy(gameObject);
			
			}//end if
		
		}//end elif
		
		//for the bosses at the end of some Levels
		if(isBoss) {
		
			//make the boss start going back to the player after reaching a certain point
			if(transform.position.x > bossLength) {
			
				isObMovingDown = false;
				isObMovingUp = true;
				isReady = true;
			
			}//end if
			
			//if the boss has gotten back to the player's location, stop it and spawn the
				//goal
			if(isReady) {
			
				if(transform.position.x < 6.0f) {
				
					menuScript.menuInstance.cancelBoss = true;
					isObMovingUp = false;
					goal.enabled = true;
					isReady = false;
				
				}//end if
			
			}//end if
			
			//have the maze mark as beaten after the boss has been defeated and all current
				//obstacles are gone.
			if(menuScript.menuInstance.bossCancelled && renderer.isVisible) {
			
				levelScript.isMazeBeaten = true;
				menuScript.menuInstance.bossCancelled = false;
			
			}//end if
		
		}//end if
	
	}//end update
}//end shrinkScript
