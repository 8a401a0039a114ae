/*
 * Spins an object by degrees per second: isBack turns -2 around y, isIce turns -40 around z, and
 * any other object turns -20 around z. Non-ice objects spin only during level play, while ice
 * spins once any of the four isBroken flags is set.
 */
using UnityEngine;

public class rotateScript : MonoBehaviour {
	public bool isBack;
	public bool isIce;

	private float rot1;
	private float rot2;

	void Start () {
		if(isBack == true){
			rot1 = -2f;
			rot2 = 0f;
		}
		else if(isIce == true){
			rot1 = 0f;
			rot2 = -40f;
		}
		else{
			rot1 = 0f;
			rot2 = -20f;
		}
	}

	void Update () {
		if(isIce == false){
			if(menuScript.menuInstance.isLevelPlay == true){
				// Multiplying by Time.deltaTime makes the rate independent of frame rate; for
				// example, -20 gives 20 degrees per second.
				transform.Rotate(new Vector3(0,Time.deltaTime*rot1,Time.deltaTime*rot2));
			}
		}
		else{
			if(menuScript.menuInstance.isBroken1 == true || menuScript.menuInstance.isBroken2 == true || menuScript.menuInstance.isBroken3 == true || menuScript.menuInstance.isBroken4 == true){
				transform.Rotate(new Vector3(0,Time.deltaTime*rot1,Time.deltaTime*rot2));
			}
		}
	}
}
