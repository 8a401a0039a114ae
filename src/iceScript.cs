/*
 * Fades out an ice sheet once the shared menuScript flag matching its tag, ice1 to ice6, has been
 * set. Each frame while fading, the alpha drops by a rate that itself keeps growing. The child
 * object is hidden on the first such frame, and the whole object is destroyed once alpha reaches
 * zero.
 */
using UnityEngine;

public class iceScript : MonoBehaviour {

	Vector3 shrink;
	SpriteRenderer ice;
	Transform iceChild;
	bool doOnce;
	/// <summary>
	/// This grows by 0.00025 before each subtraction, so the first fading frame removes 0.00525
	/// alpha and the second 0.0055; a sheet starting at alpha 1 is gone after 72 frames.
	/// </summary>
	float shrinkRate = 0.005f;
	
	public bool isStatIce;

	void Start() {
		ice = GetComponent<SpriteRenderer>();
		// GetChild(0) needs at least one child; that child is what gets hidden when fading begins.
		iceChild = transform.GetChild(0);
	}
	void Update () {
		// self explanitory. a level 4 feature.
		if (transform.tag == "ice1" && menuScript.menuInstance.isBroken1) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			// Destroy takes effect at the end of the frame, so the doOnce block below still runs
			// on the same frame.
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
		// The same steps repeat for each of the other tags, with only the tag and flag changing;
		// an object has one tag, so at most one block runs per frame.
		if (transform.tag == "ice2" && menuScript.menuInstance.isBroken2) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
		if (transform.tag == "ice3" && menuScript.menuInstance.isBroken3) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
		if (transform.tag == "ice4" && menuScript.menuInstance.isBroken4) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
		if (transform.tag == "ice5" && menuScript.menuInstance.isBroken5) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
		if (transform.tag == "ice6" && menuScript.menuInstance.isBroken6) {
			shrinkRate += 0.00025f;
			Color oldColor = ice.color;
			Color newColor = new Color (oldColor.r, oldColor.g, oldColor.b, (oldColor.a - shrinkRate));
			ice.color = newColor;
			if (ice.color.a <= 0) {
				Destroy(this.gameObject);
			}
			if (!doOnce) {
				iceChild.gameObject.SetActive(false);
				doOnce = true;
			}
		}
	}
}
