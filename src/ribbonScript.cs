/*
 * Flies one result ribbon, chosen by its red, green or blue inspector flag, to a slot on the left
 * of the screen, then tells menuScript to show that ribbon's text. Start turns screen fractions
 * into world targets and picks the ribbon's colour, dimmed to 0.35 alpha when menuScript marks it
 * as not earned. On levels 20, 40 and 60 the ribbon does not fly, and only the blue text flag is
 * raised.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ribbonScript : MonoBehaviour {

	private bool isAnimating;

	private Vector3 ribHit;
	private Color ribColor;

	private SpriteRenderer thisSprite;

	public bool isRed;
	public bool isGreen;
	public bool isBlue;

	private Vector3 redPos;
	private Vector3 greenPos;
	private Vector3 bluePos;
	private Vector3 newPos;
	
	void Start () {

		// Targets are screen fractions. x is 0.175 of the width, and y is 0.6625, 0.4375 and
		// 0.2125 of the height for red, green and blue. newPos sits at 0.225 of the width and half
		// the height.
		redPos = Camera.main.ScreenToWorldPoint(new Vector3(0.35f*Screen.width/2f, 2.65f*Screen.height/4f, 0)); 
		greenPos = Camera.main.ScreenToWorldPoint(new Vector3(0.35f*Screen.width/2f, 1.75f*Screen.height/4f, 0));
		bluePos = Camera.main.ScreenToWorldPoint(new Vector3(0.35f*Screen.width/2f, 0.85f*Screen.height/4f, 0)); 
		newPos = Camera.main.ScreenToWorldPoint(new Vector3(0.45f*Screen.width/2f, 2f*Screen.height/4f, 0)); 

		thisSprite = GetComponent<SpriteRenderer>();
		if(isRed == true){
			if(levelScript.isChallenge == true){
				ribHit = new Vector3(redPos.x,redPos.y,-4.0f);
			}
			else{
				// Outside challenge mode the red ribbon alone is placed at newPos and shrunk to
				// 0.125 scale.
				ribHit = new Vector3(newPos.x,newPos.y,-4.0f);
				transform.localScale = new Vector3(0.125f,0.125f,0.125f);
			}
			if(menuScript.menuInstance.isRedActive == true){
				ribColor = new Color(1f,1f,1f,1f);
			}
			else{
				ribColor = new Color(1f,1f,1f,0.35f);
			}
		}
		else if(isGreen == true){
			ribHit = new Vector3(greenPos.x,greenPos.y,-4.0f);
			if(menuScript.menuInstance.isGreenActive == true){
				ribColor = new Color(0f,1f,0f,1f);
			}
			else{
				ribColor = new Color(0f,1f,0f,0.35f);
			}
		}
		else if(isBlue == true){
			ribHit = new Vector3(bluePos.x,bluePos.y,-4.0f);
			if(menuScript.menuInstance.isBlueActive == true){
				ribColor = new Color(0f,0.5f,0.78f,1f);
			}
			else{
				ribColor = new Color(0f,0.5f,0.78f,0.35f);
			}
		}
		
		thisSprite.color = ribColor;

		if(menuScript.menuInstance.levelNumber == 20 || menuScript.menuInstance.levelNumber == 40 || menuScript.menuInstance.levelNumber == 60){
			menuScript.menuInstance.isBlueText = true;
		}
		else{
			if(isAnimating == false){
				StartCoroutine(RibbonFly());
			}
		}
	}

	/// <summary>
	/// Tweens along a two-point spline for 2.5 s with QuintIn easing, then raises the matching text
	/// flag once the tween completes. Outside challenge mode the red ribbon also raises the blue
	/// text.
	/// </summary>
	IEnumerator RibbonFly(){
		isAnimating = true;

		List<Vector3> pointsMenu = new List<Vector3>(){transform.position,ribHit};
		GoSpline spline = new GoSpline(pointsMenu,false);
		yield return StartCoroutine(Go.to(transform,2.5f,new GoTweenConfig().positionPath(spline,false,GoLookAtType.None,null).setEaseType(GoEaseType.QuintIn)).waitForCompletion());

		if(isRed){
			menuScript.menuInstance.isRedText = true;
			if(levelScript.isChallenge == false){
				menuScript.menuInstance.isBlueText = true;
			}
		}
		else if(isGreen){
			menuScript.menuInstance.isGreenText = true;
		}
		else if(isBlue){
			menuScript.menuInstance.isBlueText = true;
		}

		isAnimating = false;
	}

}
