/*
 * Makes a caught cygnet join a chain behind the player once isCaught is set. Non-movers tip over
 * by 2 degrees a frame until they reach -90; movers lose their goalScript, trail and rigidbody in
 * a single frame. Then each finds its target: the object tagged "Player" for caughtNum 1,
 * otherwise the object tagged with caughtNum minus one. From then on it lerps after that target
 * and turns to face away from it. On levels numbered 61 and up the same setup runs, but no target
 * is looked up and nothing follows.
 */
using UnityEngine;
public class followScript : MonoBehaviour {

	public bool isMover;
	public bool isBoss;
	goalScript move;
	Rigidbody2D moveBody;
	TrailRenderer moveTrail;
	menuPlayerScript moveBoss;
	public bool isGold1;
	public bool isGold2;
	public bool isGold3;
	public bool isCaught;
	public int caughtNum;
	public Collider2D cygCol;
	
	/// <summary>
	/// False until the one-time catch setup finishes; after that, each Update runs only the follow
	/// step.
	/// </summary>
	bool rotateOnce;
	/// <summary>
	/// Starts at 0 and drops by 2 each frame while tipping, so reaching -90 takes 45 frames.
	/// </summary>
	float rotateAngle;
	
	Transform target;
	Transform myTransform;
		
	/// <summary>
	/// Used as a lerp factor per second: at 60 fps each frame closes about 2.5/60, roughly 4%, of
	/// the remaining gap to the target.
	/// </summary>
	float moveSpeed = 2.5f;
	
	void Start() {
		cygCol = GetComponent<CircleCollider2D> ();
		myTransform = transform;
		// Only movers cache components, and boss movers skip goalScript, so move stays null for
		// them and the later null check is what keeps them from failing.
		if (isMover) {
			if(!isBoss) {
				move = GetComponent<goalScript>();
			}
			moveBody = GetComponent<Rigidbody2D>();
			moveTrail = GetComponent<TrailRenderer>();
		}
	}
	
	void Update () {
		if (menuScript.menuInstance.levelNumber < 61) {
			// THE NON BOSS MOVE CASE ///////////////////////////////////////////////////////////////////////////////////////////////////////////
			if (isCaught) {
				if (!rotateOnce) {
					// the non moving cygnet follow routine ////////////////////////////////////////////////////////////////////////
					if (!isMover) {
						rotateAngle -= 2.0f;
						myTransform.rotation = Quaternion.Euler (new Vector3 (rotateAngle, 0.0f, 0.0f));
						if (rotateAngle <= -90.0f) {
							if (caughtNum == 1) {
								target = GameObject.FindWithTag ("Player").transform;
							} else {
								// Tags hold the catch order as text, so caughtNum 3 follows the
								// object tagged "2" and the cygnets form a chain in the order they
								// were caught.
								target = GameObject.FindWithTag ((caughtNum - 1).ToString ()).transform;
							}
							rotateOnce = true;
							myTransform.rotation = Quaternion.Euler (new Vector3 (-90.0f, 90.0f, -90.0f));
						}
					} else {
						///////////////////////////////////////////////////////////////////////////////////////////////////////////

						// gets rid of moving cygnet physics/appearance //////////////////////////////////////////////////////////
						if (move != null) {
							move.enabled = false;
						}
						// Boss movers also switch off their menuPlayerScript, which is looked up
						// here at catch time rather than in Start.
						if (isBoss) {
							moveBoss = GetComponent<menuPlayerScript> ();
							moveBoss.enabled = false;
						}
						moveTrail.enabled = false;
						// Removing the Rigidbody2D takes the cygnet off physics before the follow
						// step starts moving it by position.
						Destroy (moveBody);
						///////////////////////////////////////////////////////////////////////////////////////////////////////////

						// moving cygnet follow routine ///////////////////////////////////////////////////////////////////////////
						if (caughtNum == 1) {
							target = GameObject.FindWithTag ("Player").transform;
						} else {
							target = GameObject.FindWithTag ((caughtNum - 1).ToString ()).transform;
						}
						// The mover setup and the target lookup both happen in one frame, unlike
						// the 45-frame tipping of non-movers.
						rotateOnce = true;
						///////////////////////////////////////////////////////////////////////////////////////////////////////////
					}
				} else if (target != null) { // fancy physics stuff. not too important to comment.
					Vector2 navigate = new Vector2 (target.transform.position.x, target.transform.position.y);
					myTransform.position = Vector2.Lerp (transform.position, navigate, moveSpeed * Time.deltaTime);
					// direction points from the target to this object, so the angle faces away
					// from the target; for example, a target directly to the left gives (1,0) and
					// an angle of 0.
					Vector2 direction = new Vector2 (transform.position.x, transform.position.y) - navigate;
					float _rot_z = Mathf.Atan2 (direction.y, direction.x) * Mathf.Rad2Deg;
					if (!isMover) {
						// Non-movers turn about x with the fixed y and z of their tipped pose; for
						// example, an angle of 0 gives an x rotation of 90.
						transform.rotation = Quaternion.Euler (new Vector3 ((_rot_z - 90.0f) * -1.0f, 90, -90));
					} else {
						transform.rotation = Quaternion.Euler (new Vector3 (0.0f, 0.0f, _rot_z));
					}
				}
			}
			/////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
		} else { // BOSS MOVE CASE ///////////////////////////////////////////////////////////////////////////////////////////////////////
			if (isCaught) {
				// the non moving cygnet follow routine ////////////////////////////////////////////////////////////////////////
				if (!isMover) {
					// On levels 61 and up, non-movers only tip over; rotateOnce then stays true
					// and nothing more happens to them.
					if (!rotateOnce) {
						rotateAngle -= 2.0f;
						myTransform.rotation = Quaternion.Euler (new Vector3 (rotateAngle, 0.0f, 0.0f));
						if (rotateAngle <= -90.0f) {
							rotateOnce = true;
							myTransform.rotation = Quaternion.Euler (new Vector3 (-90.0f, 90.0f, -90.0f));
						}
					}
				} else {
					// gets rid of moving cygnet physics/appearance //////////////////////////////////////////////////////////
					if (move != null) {
						move.enabled = false;
					}
					// The boss-level mover does not look up menuPlayerScript; it only drops the
					// goalScript, trail and rigidbody.
					moveTrail.enabled = false;
					Destroy (moveBody);
					///////////////////////////////////////////////////////////////////////////////////////////////////////////

					// work around to fix a weird boolean bug. doesn ot matter
					rotateOnce = true;
				}
				///////////////////////////////////////////////////////////////////////////////////////////////////////////
			}
			//////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
		}
	}
}
