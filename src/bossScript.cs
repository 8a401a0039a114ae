/*
 * Drives the boss: while a level is playing it counts up a timer, and every 1.8 seconds it pushes
 * its rigidbody toward the playerHit object and turns to face that push. Each entry into a trigger
 * tagged "fail" costs a life, flickers the body red and lowers the health bar, whose y scale
 * follows the life count. The last life plays the death animation, switches off the circle
 * colliders on both the boss and the player, and fades to the story scene.
 */
using System.Collections;
using UnityEngine;

public class bossScript : MonoBehaviour {

	float speed = 275f;
	
	int lives = 6;
	public GameObject playerHit;
	public GameObject bossBody;
	public GameObject bossHealth;
	
	Animator bossAnim;
	Collider2D[] bossCol;
	Collider2D[] playCol;
	
	Vector2 moveAngle;
	Renderer bossColor;
	bool isFlicker;
	
	float timer = 1.0f;
	bool moveOnce = true;
	Vector3 bossLevel;

	void Start () {
		bossAnim = GetComponentInChildren<Animator> ();
		bossCol = GetComponents<CircleCollider2D>();
		bossColor = bossBody.GetComponent<Renderer>();
		playCol = playerHit.GetComponents<CircleCollider2D>();
		// The health bar's target y scale is the life count itself, so 6 lives means a y scale of
		// 6 and each hit lowers the target by one.
		bossLevel = new Vector3(1.0f, lives, 1.0f);
	}

	void Update () {
		if (menuScript.menuInstance.isLevelPlay && !playerScript.isDead && !playerScript.isOver) {
			timer += Time.deltaTime;
			// Lerping by 5 times deltaTime eases the bar toward its target over several frames;
			// the inequality check stops the lerp once y equals lives exactly.
			if (bossHealth.transform.localScale.y != lives) {
				bossHealth.transform.localScale = Vector3.Lerp(bossHealth.transform.localScale, bossLevel, Time.deltaTime * 5.0f);
			}
		}
		// timer starts at 1.0, so the first lunge comes 0.8 seconds of play time after the scene
		// starts.
		if (timer >= 1.8f && lives > 0) {
			moveAngle = Vector3.Normalize(playerHit.transform.position - transform.position);
			rigidbody2D.AddForce(moveAngle * speed);
			moveOnce = false;
			timer = 0.0f;
		}
		if (!moveOnce) {
			// Atan2 gives the push heading in degrees, plus a 90 degree offset; for example, a
			// push straight right (1,0) gives 0 + 90 = 90.
			float rot_z = Mathf.Atan2(moveAngle.y, moveAngle.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.Euler(new Vector3(0, 0, rot_z + 90));
			moveOnce = true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		// isFlicker blocks further hits while the flicker runs, so one hit buys about 0.825
		// seconds without losing another life.
		if (other.tag == "fail" && !isFlicker) {
			lives--;
			if (bossHealth != null) {
				bossLevel = new Vector3(1.0f, lives, 1.0f);
			}
			if (!isFlicker) {
				StartCoroutine(Flicker());
			}

			// Handle win state. /////////////////////////////////
			if (lives <= 0) {
				bossAnim.SetTrigger("die");
				foreach (CircleCollider2D bCol in bossCol) {
					bCol.enabled = false;
				}
				foreach (CircleCollider2D pCol in playCol) {
					pCol.enabled = false;
				}
				GPG.gpg_instance.UnlockAcheivement("ripple_win");
				levelScript.storyCounter = 18;
				AutoFade.LoadLevel("story", 4.0f, 1.0f, Color.black);
			}
			//////////////////////////////////////////////////////
		}
	}
	
	/// <summary>
	/// Four red flashes of 0.15 s with black gaps of 0.075 s between them, 0.825 s in all;
	/// isFlicker stays true for the whole run.
	/// </summary>
	IEnumerator Flicker() {
		float flickTime = 0.15f;
		
		isFlicker = true;
		bossColor.material.SetColor("_Color", Color.red);
		yield return new WaitForSeconds(flickTime);
		bossColor.material.SetColor("_Color", Color.black);
		yield return new WaitForSeconds(flickTime/2.0f);
		
		bossColor.material.SetColor("_Color", Color.red);
		yield return new WaitForSeconds(flickTime);
		bossColor.material.SetColor("_Color", Color.black);
		yield return new WaitForSeconds(flickTime/2.0f);
		
		bossColor.material.SetColor("_Color", Color.red);
		yield return new WaitForSeconds(flickTime);
		bossColor.material.SetColor("_Color", Color.black);
		yield return new WaitForSeconds(flickTime/2.0f);
		
		bossColor.material.SetColor("_Color", Color.red);
		yield return new WaitForSeconds(flickTime);
		bossColor.material.SetColor("_Color", Color.black);
		
		isFlicker = false;
	}
}
