/*
 * Fish with a random tinted color that swims in periodic impulses: every 1.25 to 1.75 seconds it
 * pushes itself in a random diagonal direction, steered back toward the center near the edges, and
 * turns to face that push.
 */
using UnityEngine;

public class fishScript : MonoBehaviour {

	/// <summary>
	/// Starting at 1 makes the first push come after only 0.25 to 0.75 seconds.
	/// </summary>
	private float timer = 1.0f;

	private Vector2 moveAngle;
	private float moveSpeed;
	private float moveDir = 0.5f;
	private float moveUp = 5.0f;
	private float moveDown;
	private float timeToMove;
	private bool moveOnce = true;

	private SpriteRenderer thisSprite;
	private Color32 red = new Color32(255,0,0,160);
	private Color32 purple = new Color32(135,18,76,160);
	private Color32 green = new Color32(64,223,111,160);
	private Color32 orange = new Color32(255,121,0,160);

	// Use this for initialization
	void Start () {
		transform.position = new Vector3 (Random.Range(-5.0f,5.0f), Random.Range(-3.5f,3.5f), 20.0f); 
		thisSprite = GetComponent<SpriteRenderer>();
		int colorChoose = Random.Range (0, 4);
		timeToMove = Random.Range (1.25f, 1.75f);

		if (colorChoose == 0) {
			thisSprite.color = red;
		} else if (colorChoose==1) {
			thisSprite.color = purple;
		} else if (colorChoose==2) {
			thisSprite.color = green;
		} else if (colorChoose==3) {
			thisSprite.color = orange;
		}
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		
		if (timer >= timeToMove) {
			if (transform.position.y < -2.5f) {
				moveDown = 1.0f;
			} else if (transform.position.y > 2.5f) {
				moveDown = -1.0f;
			} else {
				// Range 1 or 2 maps to -1 or 1.
				moveDown = Random.Range (1, 3) * 2 - 3;
			}
			moveSpeed = Random.Range(10, 25);
			
			if (transform.position.x < -3.5f) {
				moveDir = 1.0f;
			} else if (transform.position.x > 3.5f) {
				moveDir = -1.0f;
			} else {
				moveDir = Random.Range (1, 3) * 2 - 3;
			}
			// The vertical part uses the previous moveUp, 5 on the first push; e.g. moveDir 1,
			// moveSpeed 20, moveDown -1 gives force (200, -50).
			moveAngle = new Vector2(moveDir*moveSpeed*10, moveDown*moveUp*10.0f);
			moveUp = Random.Range (10, 25);
			
			rigidbody2D.AddForce (moveAngle);
			timer = 0.0f;
			moveOnce = false;
		}

		if (moveOnce==false) {
			// Faces the force direction; (200, -50) gives about -14 degrees.
			float angle = Mathf.Atan2(moveAngle.y,moveAngle.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler (new Vector3 (0.0f,0.0f,angle));
			moveOnce = true;
		}
	}
}
