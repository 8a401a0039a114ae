/*
 * Moves a rock between its start position and finishPos with GoKit tweens that take `time` seconds
 * and use QuartOut easing. A rock not held by ice starts moving back and forth in Start. An
 * ice-held rock waits until menuScript.isBroken1 is set and then makes a single trip to finishPos,
 * because onlyOnce stays true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class rockScript : MonoBehaviour {

	public bool isIceHeld;
	private bool isAnimating;

	public float time;

	private bool onlyOnce;

	private Vector3 movePos;
	private Vector3 startPos;
	
	public Vector3 finishPos;

	void Start () {
		startPos = transform.position;
		movePos = finishPos;

		if(isIceHeld == true){
			onlyOnce = true;
		}

		if(isIceHeld == false){
			if(isAnimating == false){
				StartCoroutine(RockMove());
			}
		}
	}

	void Update () {
		if(menuScript.menuInstance.isBroken1 == true && isIceHeld == true && isAnimating == false){
			StartCoroutine(RockMove());
			isIceHeld = false;
		}
	}

	IEnumerator RockMove(){
		isAnimating = true;

		List<Vector3> pointsMenu = new List<Vector3>(){transform.position,movePos};
		GoSpline spline = new GoSpline(pointsMenu,false);
		yield return StartCoroutine(Go.to(transform,time,new GoTweenConfig().positionPath(spline,false,GoLookAtType.None,null).setEaseType(GoEaseType.QuartOut)).waitForCompletion());
		
		isAnimating = false;
		// Swaps the target so the next trip runs the other way.
		if(movePos == finishPos){
			movePos = startPos;
		}
		else if(movePos == startPos){
			movePos = finishPos;
		}
		// Repeats the trip only for rocks that were not ice-held at Start.
		if(isAnimating == false && onlyOnce == false){
			StartCoroutine(RockMove());
		}
	}
}
