using UnityEngine;

//a script to manage the swan sprites in level selects
public class menuPlayerScript : MonoBehaviour {
	
	public bool isCyg;
	
	private float timer = 2.0f;
	private Vector2 moveAngle;
	private float moveDir = 1.0f;
	private float moveUp = 10.0f;
	private float moveSpeed;
	private float moveDown;
	private bool moveOnce = true;
	private float moveBrake;
	
	//references to the swanheads to be disabled at certain levels
	public GameObject swan1;
	public GameObject swan2;
	public GameObject swan3;
	
	// Use this for initialization
	void Start () {
	
		if(isCyg) {
		
			moveBrake = 0.5f;
		
		}//end if
		else {
		
			moveBrake = 1.0f;
		
		}//end else
		
		//allow for certain swans to be disabled at certain levels into the game
		if(Application.loadedLevelName == "menu") {
		
			if(levelScript.levelInstance.maxLevel < 21) {
			
				swan1.SetActive(false);
				swan2.SetActive(false);
				swan3.SetActive(false);
			
			}//end if
			else if(levelScript.levelInstance.maxLevel >= 21 && levelScript.levelInstance.maxLevel < 41) {
			
				swan2.SetActive(false);
				swan3.SetActive(false);
			
			}//end elif
		
		}//end if
		
	}//end start
	
	// Update is called once per frame
	void Update () {
	
		//every so often, have either swan move in a random direction
		timer += Time.deltaTime;
		if(timer >= 2.75f) {
		
			if(transform.position.y < 0.5f) {
			
				moveDown = 1.0f;
				
			}//end if
			else if(transform.position.y > 0.5f) {
			
				moveDown = -1.0f;
			
			}//end elif
			else {
			
				moveDown = Random.Range(1,3) * 2 - 3;
			
			}//end else
			
			moveSpeed = Random.Range(10,25);
			
			if(transform.position.x < 0.3f) {
			
				moveDir = 1.0f;
				
			}//end if
			else if(transform.position.x > 0.3f) {
			
				moveDir = -1.0f;
			
			}//end elif
			else {
				
				moveDir = Random.Range(1,3) * 2 - 3;
			
			}//end else
			
			//have a set force applied to the player to make them move
			moveAngle = new Vector2(moveDir * moveSpeed * 8 * moveBrake,
				moveDown * moveUp * 8 * moveBrake);
			
			moveUp = Random.Range(10,25);
			
			rigidbody2D.AddForce(moveAngle);
			moveOnce = false;
			timer = 0.0f;
		
		}//end if
		
		//rotate the swans to face in the direction they're moving
		if(!moveOnce) {
		
			float angle = Mathf.Atan2(moveAngle.y, moveAngle.x) * Mathf.Rad2Deg;	
			
			if(!isCyg) {
			
				transform.rotation = Quaternion.Euler(new Vector3(0.0f,0.0f,angle + 90.0f));
				
			}//end if
			else {
			
				transform.rotation = Quaternion.Euler(new Vector3(0.0f,0.0f,angle));
			
			}//end else
			
			moveOnce = true;
		
		}//end if

	}//end update
}//end menuPlayerScript
