using UnityEngine;

//a script to manage the spawner prefabs which create the obstacles.
public class spawnScript : MonoBehaviour {
	
	public GameObject backBubble;
	
	//for use with the currents
	public bool isCurrent;
	public bool isStopping;
	private float stopTimer;
	private bool stopGo;
	private BoxCollider2D currentBox;
	
	//create the variables to be use for the bubble spawns
	public float maxX;
	public float minX;
	public float maxY;
	public float minY;
	public float stopTime;
	public int stopCount; //for use with the water that moves with the current
	private float pos1;
	private float pos2;
	private Vector3 pos;
	private Quaternion rot;
	private float moreLeaves;
	
	// Use this for initialization
	void Start () {
		
		moreLeaves = 1f;
		
		//if the spawn is for a current, rig up the things needed for it to stop once in a while
		if(isStopping) {
		
			currentBox = GetComponent<BoxCollider2D>();
			stopTimer = stopTime + stopCount;
			stopGo = true;
		
		}//end if
		
		//if the spawn isn't for a current, repeat the instantiation every X seconds
		if(!isCurrent) {
			
		   InvokeRepeating("Spawn", 0.0f, 10.0f);
		
		}//end if
		//if it is for a current, just repeat the method every Y seconds depending on the
			//seemingly random assortment of Z values depending on the current
		else {
		
			//level 2-16 current
			if(Application.loadedLevelName == "level_2-16") {
			
				InvokeRepeating("Spawn2", 0.0f, 2.5f);
				
				//adjust the rotation so that it looks like the current is pushing right
				rot = transform.rotation;
			
			}//end if
			//level 2-15 current
			else if(Application.loadedLevelName == "level_2-15") {
			
				InvokeRepeating("Spawn2", 0.0f, 1.5f);
				rot.eulerAngles = new Vector3(0.0f,0.0f,90.0f);
			
			}//end elif
			//level 2-10 current
			else if(Application.loadedLevelName == "level_2-10") {
			
				moreLeaves = 3f;
			
				InvokeRepeating("Spawn2", 0.0f, (2.5f / moreLeaves));
				rot.eulerAngles = new Vector3(0.0f,0.0f,90.0f);
			
			}//end elif
			//level 2-20 current
			else if(Application.loadedLevelName == "level_2-20") {
			
				InvokeRepeating("Spawn2", 0.0f, 2.5f);
				rot.eulerAngles = new Vector3(0.0f,0.0f,90.0f);
			
			}//end else
			//all other currents
			else {
				if(maxY >= 5.0f || maxY <= -5.0f) {
				
					InvokeRepeating("Spawn2", 0.0f, 2.0f);
					rot = transform.rotation;				
				
				}//end if
				else {
			
					InvokeRepeating("Spawn2", 0.0f, 1.5f);
					rot.eulerAngles = new Vector3(0.0f,0.0f,90.0f);
					
				}//end else
			
			}//end else
			

		}//end else
		
		
	}//end start
	
	//method to periodically stop the current
	void Update() {

		if(isStopping) {
		
			stopTimer += Time.deltaTime;
		
			if(stopTimer >= stopTime * 2.0f) {
			
				CancelInvoke("Spawn2");
				
				currentBox.enabled = false;
				
				//allow for all obstacles and current-based movement related to the current
					//to stop moving
				if(tag == "current1") {
				
					menuScript.menuInstance.isCur1Move = false;
				
				}//end if
				else if(tag == "current2") {
				
					menuScript.menuInstance.isCur2Move = false;
				
				}//end elif
				else if(tag == "current3") {
				
					menuScript.menuInstance.isCur3Move = false;
				
				}//end elif	
				else if(tag == "current4") {
				
					menuScript.menuInstance.isCur4Move = false;
				
				}//end elif
				else if(tag == "current5") {
				
					menuScript.menuInstance.isCur5Move = false;
				
				}//end elif
				else if(tag == "current6") {
				
					menuScript.menuInstance.isCur6Move = false;
				
				}//end elif
				else if(tag == "current7") {
				
					menuScript.menuInstance.isCur7Move = false;
				
				}//end elif
				else if(tag == "current8") {
				
					menuScript.menuInstance.isCur8Move = false;
				
				}//end elif
				
				//edit the adjustments to the spawning depending on the location of the
					//required space
				if(maxY >= 5.0f || maxY <= -5.0f) {
				
					InvokeRepeating("Spawn2", stopTime, 2.0f);
					rot = transform.rotation;				
				
				}//end if
				else {
			
					InvokeRepeating("Spawn2", stopTime, (1.5f / moreLeaves));
					rot.eulerAngles = new Vector3(0.0f,0.0f,90.0f);
					
				}//end else
				
				stopGo = true;
				stopTimer = 0.0f;
			
			}//end if
		
		}//end if
	
	}//end update
	
	void Spawn() {
		
		//allow for spawns in random areas of the lake with intervals of 0.5
		pos1 = Random.Range(1, 10) / 2.0f;
		pos2 = Random.Range(1,3) * 2 - 3;
			
		pos = new Vector3(pos1 * pos2, 5.0f, 10.0f);
			
		Instantiate(backBubble, pos, transform.rotation);

	}//end spawn
	
	void Spawn2() {
		
		if(stopGo) {
		
			currentBox.enabled = true;
			
			//allow for all obstacles and current-based movement related to the current
				//to start moving again
			if(tag == "current1") {
			
				menuScript.menuInstance.isCur1Move = true;
			
			}//end if
			else if(tag == "current2") {
			
				menuScript.menuInstance.isCur2Move = true;
			
			}//end elif
			else if(tag == "current3") {
			
				menuScript.menuInstance.isCur3Move = true;
			
			}//end elif	
			else if(tag == "current4") {
			
				menuScript.menuInstance.isCur4Move = true;
			
			}//end elif
			else if(tag == "current5") {
			
				menuScript.menuInstance.isCur5Move = true;
			
			}//end elif
			else if(tag == "current6") {
			
				menuScript.menuInstance.isCur6Move = true;
			
			}//end elif
			else if(tag == "current7") {
			
				menuScript.menuInstance.isCur7Move = true;
			
			}//end elif
			else if(tag == "current8") {
			
				menuScript.menuInstance.isCur8Move = true;
			
			}//end elif
		
			stopGo = false;
		
		}//end if
		
		//allow for the space that the current should occupy
		pos1 = Random.Range(minX, maxX);
		pos2 = Random.Range(minY, maxY);
			
		pos = new Vector3(pos1, pos2, 10.0f);
			
		GameObject newLeaf = Instantiate(backBubble, pos, rot) as GameObject;
		
		//for either current bubbles or regular bubbles, assign them to their respective
			//areas of speed control
		if(!isStopping) {
		
			newLeaf.GetComponent<leafScript>().curNum = 0;
		
		}//end if
		else if(tag == "current1") {
			
			newLeaf.GetComponent<leafScript>().curNum = 1;
	
		}//end elif
		else if(tag == "current2") {
			
			newLeaf.GetComponent<leafScript>().curNum = 2;
	
		}//end elif
		else if(tag == "current3") {
			
			newLeaf.GetComponent<leafScript>().curNum = 3;
	
		}//end elif
		else if(tag == "current4") {
			
			newLeaf.GetComponent<leafScript>().curNum = 4;
	
		}//end elif
		else if(tag == "current5") {
			
			newLeaf.GetComponent<leafScript>().curNum = 5;
	
		}//end elif
		else if(tag == "current6") {
			
			newLeaf.GetComponent<leafScript>().curNum = 6;
	
		}//end elif
		else if(tag == "current7") {
			
			newLeaf.GetComponent<leafScript>().curNum = 7;
	
		}//end elif
		else if(tag == "current8") {
			
			newLeaf.GetComponent<leafScript>().curNum = 8;
	
		}//end elif
		
		if(playerScript.isOver) {
		
			CancelInvoke("Spawn2");
		   
		}//end if
	}//end spwan2	
}//end spawnScript
