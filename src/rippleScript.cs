/*
 * Each frame the ripple grows by 0.05 on x and y and loses 0.015 alpha, until its x scale passes
 * 2.5 and it destroys itself; because the change is per frame, its lifetime depends on frame rate.
 */
using UnityEngine;

public class rippleScript : MonoBehaviour {

	void Update () {
		if(transform.localScale.x <= 2.5f){
			transform.localScale = new Vector3(transform.localScale.x + 0.05f,transform.localScale.y + 0.05f,0.1f);
			renderer.material.color = new Color(1,1,1,renderer.material.color.a-0.015f);
		}
		else{
			Destroy(gameObject);
		}
	}
}
