/*
 * Moves one leaf across the pond. At start it picks a base speed from the loaded scene's name and
 * aims each axis back toward the origin. It then builds one velocity vector from one of four
 * current patterns, scaled by a random factor. On each physics step, curNum 0 sets that vector as
 * the velocity outright. curNum 1 to 8 apply it as a force, but only while the matching isCurNMove
 * flag on menuScript.menuInstance is set. A leaf that passes the bounds in Update destroys itself.
 */
using UnityEngine;

public class leafScript : MonoBehaviour {

	private float leafInt;
	private Vector3 leafSpeed;
	public bool isCurrent1, isCurrent2, isCurrent3, isCurrent4;
	private float Xdir, Ydir;
	private float speed;

	public int curNum;
	private float brake2, brakeLeaf;
	
	
	void Start () {
		brakeLeaf = 60.0f;
		brake2 = 2.0f;
		
		if (Application.loadedLevelName == "level_2-10" || Application.loadedLevelName == "level_2-11" || Application.loadedLevelName == "level_2-12") {
			speed = 150.0f;
		}
		else if (Application.loadedLevelName == "level_2-13") {
			speed = 75.0f;
			brake2 = 10.0f;
		}
		else if (Application.loadedLevelName == "level_2-14" || Application.loadedLevelName == "level_3-16") {
			speed = 60.0f;
		}
		else if (Application.loadedLevelName == "level_3-11") {
			speed = 5.0f;
		}
		else {
			speed = 10.0f;
		}
		
		// Each axis points back toward the centre. A leaf spawned at x = 3 gets Xdir -1, and one
		// at x = 0 or below gets +1. The same rule sets Ydir from y.
		if (transform.position.x > 0) {
			Xdir = -1.0f;
		}
		else {
			Xdir = 1.0f;
		}
		if (transform.position.y > 0) {
			Ydir = -1.0f;
		}
		else {
			Ydir = 1.0f;
		}
			// With int arguments Random.Range returns 10 to 29, so leafInt/brakeLeaf runs from
			// 10/60 to 29/60. At the default speed of 10, a moving component is about 1.7 to 4.8.
			leafInt = Random.Range(10, 30);
		if (isCurrent2) {
			leafSpeed = new Vector2(speed * Xdir * leafInt/brakeLeaf, 0);
		}
		else if (isCurrent3) {
			leafSpeed = new Vector2(speed * leafInt/brakeLeaf, speed * Ydir * leafInt/brakeLeaf);
		}
		else if (isCurrent4) {
			leafSpeed = new Vector2(-speed * leafInt/brakeLeaf, speed * Ydir * leafInt/brakeLeaf);
		}
		else {
			// This default pattern is vertical only and is divided again by brake2. For example,
			// with leafInt 20 the speed is 10*20/120 ≈ 1.67, but on level_2-13 it is 75*20/600 =
			// 2.5.
			leafSpeed = new Vector2(0, speed * Ydir * leafInt/(brakeLeaf * brake2));
		}
		
	}
	
	void Update () {
		
		if (transform.position.y <= -7.0f || transform.position.y >= 7.0f || transform.position.x <= -10.0f || transform.position.x >= 11.6f) {
			Destroy(gameObject);
		}
	}
	
	void FixedUpdate () {
	
	if (curNum == 0) {
		rigidbody.velocity = leafSpeed;
	}
	else if(curNum == 1) {
		if (menuScript.menuInstance.isCur1Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 2) {
		if (menuScript.menuInstance.isCur2Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 3) {
		if (menuScript.menuInstance.isCur3Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 4) {
		if (menuScript.menuInstance.isCur4Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 5) {
		if (menuScript.menuInstance.isCur5Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 6) {
		if (menuScript.menuInstance.isCur6Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 7) {
		if (menuScript.menuInstance.isCur7Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	else if(curNum == 8) {
		if (menuScript.menuInstance.isCur8Move) {
			rigidbody.AddForce(leafSpeed);
		}
	}
	}
}
