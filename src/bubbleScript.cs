/*
 * Bubble rising at a random integer speed of 2 to 4, smaller when faster, removed once y reaches
 * 7.
 */
using UnityEngine;

public class bubbleScript : MonoBehaviour {
	
	private float bubbleInt;
	private Vector3 bubbleSpeed, bubbleScale;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
		bubbleInt = Random.Range (2, 5);
		bubbleSpeed = new Vector2 (0.0f, bubbleInt);
		// Speed 4 gives scale 0.25, 0.25, 0.5.
		bubbleScale = new Vector3 (1.0f/bubbleInt, 1.0f/bubbleInt, 2.0f/bubbleInt);
		transform.localScale = bubbleScale;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y >= 7.0f) {
			Destroy (this.gameObject);
		}
	}

	void FixedUpdate() {
		rigidbody.velocity = bubbleSpeed;
	}

}
