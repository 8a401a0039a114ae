using UnityEngine;
public class goalScript : MonoBehaviour {

	// the mighty bounce stuff.
	public bool isStat;
	public bool isHor;
	Vector2 moveAngle;
	float timer = 2.0f;
	bool moveOnce = true;
	float moveDir;
	float moveDown;
	float moveSpeedX;
	float moveSpeedY;
	float moveAd;
	public bool isChanging;
	
	bool isFunny;
	float moveFar;

	GameObject playerDead;
	bool dieOnce;
	
	void Start() {
		// determines where how far it should move.
		if (Application.loadedLevelName == "level_2-18") { 
			isFunny = true;
		}
		if (Application.loadedLevelName == "bonus_1") {
			moveFar = 1.6f;
		} else {
			moveFar = 1.0f;
		}
		if (isFunny) {
			moveSpeedX = 2.5f;
			moveSpeedY = 2.5f;
			moveAd = 0.25f;
		} else {
			moveSpeedX = 1.0f;
			moveSpeedY = 1.0f;
			moveAd = 0.0f;
		}
	}
	
	void Update () {
		if (!isStat) {
			timer += Time.deltaTime;
			if (timer >= 2.75f) {
				// controls direction based on position
				// yeah, took a while to figoure out lol
				if (transform.position.y < 0) {
					moveDown = 1.0f;
				} else if (transform.position.y > 0) {
					moveDown = -1.0f;
				} else {
					moveDown = Random.Range(1, 3) * 2 - 3; // ((number(1 or 2) * 2) - 3). results in -1 or 1.
				}
				if (transform.position.x < 0) {
					moveDir = 1.0f;
				} else if (transform.position.x > 0) {
					moveDir = -1.0f;
				} else {
					moveDir = Random.Range(1, 3) * 2 - 3;
				}
				if (!isHor) {
					moveAngle = new Vector2 (0, moveDown * 250.0f * moveFar); // vertical
				} else {
					moveAngle = new Vector2 (moveDir * 300.0f * moveFar, 0); // horizontal
				}

				rigidbody2D.AddForce (moveAngle);
				moveOnce = false;
				if (isChanging) {
					if (isHor) {
						isHor = false;
					} else {
						isHor = true;
					}
				}
				timer = 0.0f;
			}
			if (!moveOnce) { // get em all facing the right way. not necesssarily pointing the way it moves.
				float rot_z = Mathf.Atan2 (moveAngle.y, moveAngle.x) * Mathf.Rad2Deg;
				transform.rotation = Quaternion.Euler (new Vector3 (0, 0, rot_z));
				moveOnce = true;
			}
		}
		// temporary dupe of current2. qucik hack
		if (isFunny) {
			if (transform.position.y >= 3.5f || transform.position.y <= -3.5f || transform.position.x >= 5.0f || transform.position.x <= -5.0f) {
				moveAd = 0.5f; // to get each across
			} else {
				moveAd = 0.25f; 
			}
		}
	}

	void OnTriggerStay2D(Collider2D coll) {
		if (isStat && menuScript.menuInstance.isLevelPlay) { // for when you go over the speed up trigger
			if (coll.tag == "current") {
				rigidbody2D.AddForce(new Vector2 (moveAd * 1.25f, -0.4f * moveSpeedY));
			}
			if (coll.tag == "current2") {
				rigidbody2D.AddForce(new Vector2 (.5f * moveSpeedX, moveAd));
			}
			if (coll.tag == "current3") {
				rigidbody2D.AddForce(new Vector2 (-0.5f * moveSpeedX, -moveAd));
			}
			if (coll.tag == "current4") {
				rigidbody2D.AddForce(new Vector2 (-moveAd * 1.25f, 0.4f * moveSpeedY));
			}
			if (coll.tag == "current5") {
				rigidbody2D.AddForce(new Vector2 (0.4f * moveSpeedX, 0.4f * moveSpeedX));
			}
			if (coll.tag == "current6") {
				rigidbody2D.AddForce(new Vector2 (-0.4f * moveSpeedX, -0.4f * moveSpeedX));
			}
		}
	}

	void OnTriggerEnter2D(Collider2D coll1) { // bonus levels
		if (coll1.name == "levelBox" && !dieOnce) {
			menuScript.menuInstance.bonusNum++;
			if (menuScript.menuInstance.bonusNum >= levelScript.levelInstance.allCyg[menuScript.menuInstance.levelNumber]) {
				playerDead = GameObject.FindGameObjectWithTag ("Player");
				playerDead.GetComponent<playerScript> ().Fail ();
			}
			dieOnce = true;
		}
	}
}
