using UnityEngine;

public class iceCollScript : MonoBehaviour {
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
