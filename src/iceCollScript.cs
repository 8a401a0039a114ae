using UnityEngine;

public class iceCollScript : MonoBehaviour {
	// a near ripple sends the swan in at about 6, a far one under 3.
	const float breakSpeed = 3.0f;

	void OnTriggerEnter2D(Collider2D coll) { // a fast enough swan smashes the sheet.
		if (coll.tag == "Player" && coll.rigidbody2D.velocity.magnitude >= breakSpeed) {
			if (tag == "ice1") menuScript.menuInstance.isBroken1 = true;
			if (tag == "ice2") menuScript.menuInstance.isBroken2 = true;
			if (tag == "ice3") menuScript.menuInstance.isBroken3 = true;
			if (tag == "ice4") menuScript.menuInstance.isBroken4 = true;
			if (tag == "ice5") menuScript.menuInstance.isBroken5 = true;
			if (tag == "ice6") menuScript.menuInstance.isBroken6 = true;
		}
	}

	void OnTriggerStay2D(Collider2D coll) { // the second level current. not in the mood to explain all this.
		if (menuScript.menuInstance.isLevelPlay) {
			if (coll.tag == "current") {
				rigidbody2D.AddForce(new Vector2 (0.0f, -0.4f));
			}
			if (coll.tag == "current2") {
				rigidbody2D.AddForce(new Vector2 (.5f, 0));
			}
			if (coll.tag == "current3") {
				rigidbody2D.AddForce(new Vector2 (-0.5f, 0));
			}
			if (coll.tag == "current4") {
				rigidbody2D.AddForce(new Vector2 (0.0f, 0.4f));
			}
			if (coll.tag == "current5") {
				rigidbody2D.AddForce(new Vector2 (0.4f, 0.4f));
			}
			if (coll.tag == "current6") {
				rigidbody2D.AddForce(new Vector2 (-0.4f, -0.4f));
			}
		}
	}
}
