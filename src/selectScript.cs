/*
 * Drives one level tile on the select screen, identified by number. Tiles 20, 40 and 60 need
 * number at most maxLevel and enough cygnets to meet a levelScript boss threshold. Tiles 61 to 65
 * need 30 to 70 ribbons, and other tiles below 60 need only number at most maxLevel. OnEnable
 * tallies the totals and sets isOk and isRotate. Update then turns the tile through 90 degrees and
 * shows the earned ribbons, after which OnGUI draws the score. While inputScript.isChoice is set,
 * every tile not marked isEnded shrinks each frame until it is destroyed.
 */
using UnityEngine;

public class selectScript : MonoBehaviour {
    public GUISkin selGUI;
    public GUISkin selGUI2;
    public int number;
    public bool isOk;
    public bool isEnded;
    bool isRotate;
    float rotateAngle;
	/// <summary>
	/// Grows by 0.001 on each shrinking frame, so the tile shrinks faster as it goes.
	/// </summary>
	float shrinkRate = 0.005f;
    Vector2 thisPos;
    Vector3 shrink;
    /// <summary>
    /// Starts true so the score label stays hidden until the first flip finishes.
    /// </summary>
    bool isHide = true;
    int selFont;

    GameObject redRib, greenRib, blueRib;
    string tempCygText;
    int cygyCount;
    int redRibCount, blueRibCount, greenRibCount, ribCount;
	// Use this for initialization
	void Start () {
        // The screen position is taken only once, so every label stays anchored there while the
        // tile rotates or shrinks.
        thisPos = Camera.main.WorldToScreenPoint(transform.position);
        selFont = (int)(0.029f * Screen.width / logoScript.scalingFact);

        // Ordinary tiles below 60 carry three ribbon children and tiles above 60 only a red one.
        // Each named child must exist, because gameObject is read straight from the Find result.
        // Boss tiles look up none, so their fields stay null.
        if (number != 20 && number != 40 && number < 60)
        {
            redRib = transform.Find("ribbon_red").gameObject;
            greenRib = transform.Find("ribbon_green").gameObject;
            blueRib = transform.Find("ribbon_blue").gameObject;
        }
        if (number > 60)
        {
            redRib = transform.Find("ribbon_red").gameObject;
        }
        if (redRib != null)
            redRib.SetActive(false);
        if (greenRib != null)
            greenRib.SetActive(false);
        if (blueRib != null)
            blueRib.SetActive(false);
	}

    /// <summary>
    /// Rotation and angle reset first so each enable starts the flip face-on.
    /// </summary>
    void OnEnable()
    {   
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        rotateAngle = 0;
                
        // Only boss and bonus tiles tally totals, so cygyCount and ribCount stay 0 on ordinary
        // tiles.
        if (number == 20 || number == 40 || number == 60 || number >= 61)
        {
            if (levelScript.levelInstance != null)
            {
                redRibCount = 0;
                blueRibCount = 0;
                greenRibCount = 0;
				ribCount = 0;
				cygyCount = 0;

                int cg = 0;
                // Every array indexed by cg must be at least as long as bestCyg. A zero best time,
                // count or cygnet value means no record and never earns a ribbon.
                foreach (int bestCygs in levelScript.levelInstance.bestCyg)
                {
                    // Only indexes 0 to 60 add cygnets, while ribbons count across every entry.
                    if (cg < 61)
                        cygyCount += bestCygs;
                    // Example: bestTimes 42 against levelTimes 45 earns blue, bestCyg 5 against
                    // allCyg 5 earns red, and bestCounts 0 earns no green.
                    if (levelScript.levelInstance.bestTimes[cg] != 0 && levelScript.levelInstance.bestTimes[cg] <= levelScript.levelInstance.levelTimes[cg])
                        blueRibCount++;
                    if (levelScript.levelInstance.bestCyg[cg] != 0 && levelScript.levelInstance.bestCyg[cg] >= levelScript.levelInstance.allCyg[cg])
                        redRibCount++;
                    if (levelScript.levelInstance.bestCounts[cg] != 0 && levelScript.levelInstance.bestCounts[cg] <= levelScript.levelInstance.tapCounts[cg])
                        greenRibCount++;
                    cg++;
                }
				ribCount = blueRibCount + redRibCount + greenRibCount;

                // Each caught gold item adds 4 cygnets, for at most 12.
                if(levelScript.levelInstance.isGold1Caught)
					cygyCount+=4;
                if(levelScript.levelInstance.isGold2Caught)
					cygyCount+=4;
                if(levelScript.levelInstance.isGold3Caught)
					cygyCount+=4;
            }
            // Cleared whenever a boss or bonus tile is enabled, whether or not levelInstance
            // exists.
            levelScript.isMazeBeaten = false; 
        }


		// This method only ever sets isOk true and never sets it back to false. Ordinary tiles
		// unlock on maxLevel alone.
		if (number <= levelScript.levelInstance.maxLevel)
        {
            if (number == 20)
            {
                if (cygyCount >= levelScript.firstBoss)
                {
                    isOk = true;
                    isRotate = true;
                }
            }
            else if (number == 40)
            {
                if (cygyCount >= levelScript.secondBoss)
                {
                    isOk = true;
                    isRotate = true;
                }
            }
            else if (number == 60)
            {
                if (cygyCount >= levelScript.thirdBoss)
                {
                    isOk = true;
                    isRotate = true;
                }
            }
            else if (number != 20 && number != 40 && number < 60)
            {
                isOk = true;
                isRotate = true;
            }
        }

        


        // Bonus tiles ignore maxLevel. Example: ribCount 45 unlocks 61 and 62 but leaves 63 to 65
        // locked.
        if (number == 61)
        {
			if(ribCount >= 30)
            {
                isOk = true;
                isRotate = true;
            }
        }
        else if (number == 62)
        {
			if (ribCount >= 40)
            {
                isOk = true;
                isRotate = true;
            }
        }
        else if (number == 63)
        {
			if (ribCount >= 50)
            {
                isOk = true;
                isRotate = true;
            }
        }
        else if (number == 64)
        {
			if (ribCount >= 60)
            {
                isOk = true;
                isRotate = true;
            }
        }
        else if (number == 65)
        {
			if (ribCount >= 70)
            {
                isOk = true;
                isRotate = true;
            }
        }

    }

    void OnDisable()
    {
        // Hiding the ribbons and setting isHide means a re-enabled tile shows nothing until its
        // next flip ends.
        isHide = true;
        if (redRib != null)
            redRib.SetActive(false);
        if (greenRib != null)
            greenRib.SetActive(false);
        if (blueRib != null)
            blueRib.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
        if (isRotate)
        {
            // Turning two degrees per frame about y and z together reaches -90 after 45 frames.
            rotateAngle-=2;
            transform.rotation = Quaternion.Euler(new Vector3(0, rotateAngle, rotateAngle * -1));
            // Ribbons appear only once the turn ends. Tiles below 60 use the tally's rules, except
            // that red needs bestCyg exactly equal to allCyg. Tiles above 60 check red only, and
            // boss tiles have null ribbons, so they show none.
            if (rotateAngle <= -90)
            {
                if (number < 60)
                {
                    if (redRib != null)
                    {
                        if (levelScript.levelInstance.allCyg[number] == levelScript.levelInstance.bestCyg[number])
                            redRib.SetActive(true);
                        if (levelScript.levelInstance.bestCounts[number] != 0 && levelScript.levelInstance.bestCounts[number] <= levelScript.levelInstance.tapCounts[number])
                            greenRib.SetActive(true);
                        if (levelScript.levelInstance.bestTimes[number] != 0 && levelScript.levelInstance.bestTimes[number] <= levelScript.levelInstance.levelTimes[number])
                            blueRib.SetActive(true);
                    }
                }
                else if (number > 60)
                {
                    if (redRib != null)
                        if (levelScript.levelInstance.allCyg[number] == levelScript.levelInstance.bestCyg[number])
                            redRib.SetActive(true);
                }

                isHide = false;
                isRotate = false;
            }
        }
        // From scale 1 the steps are 0.006, 0.007 and so on, so the scale reaches 0 on the 40th
        // frame (0.2 + 0.82 = 1.02) and the tile is destroyed.
        if (inputScript.isChoice && !isEnded)
        {
			shrinkRate += 0.001f;
            shrink = new Vector3(transform.localScale.x - shrinkRate, transform.localScale.y - shrinkRate, transform.localScale.z - shrinkRate);
            transform.localScale = shrink;
            if (transform.localScale.x <= 0)
            {
                Destroy(gameObject);
            }
        }
	}
	void OnGUI(){
        // Best and total cygnets show only on ordinary tiles after a completed flip. GUI y runs
        // downward while screen y runs upward, which is why Screen.height - thisPos.y is used.
        if(!isRotate && !isHide && number != 20 && number != 40 && number < 60)
        {
            GUI.skin = selGUI2;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.fontSize = (int)(selFont / 1.5f);
            GUI.Label(new Rect(thisPos.x - 1.65f * Screen.width / 20, Screen.height - thisPos.y - (0.925f * Screen.width / 20), Screen.width / 10, Screen.width / 10), levelScript.levelInstance.bestCyg[number].ToString() + "/" + levelScript.levelInstance.allCyg[number].ToString() + "\n");
        }
        GUI.skin = selGUI;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        if (number == 20)
        {
            if (cygyCount < levelScript.firstBoss)
            {
                GUI.skin.label.fontSize = (int)(selFont / 1.5f);
                // Inside the less-than test moreCyg is at least 1, so one of the two texts is
                // always assigned before drawing; 3 short gives "3 more cygnets".
                int moreCyg = levelScript.firstBoss - cygyCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more cygnets\nrequired"; 
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more cygnet\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 40)
        {
            if (cygyCount < levelScript.secondBoss)
            {
                GUI.skin.label.fontSize = (int)(selFont / 1.5f);
                int moreCyg = levelScript.secondBoss - cygyCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more cygnets\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more cygnet\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 60)
        {
            if (cygyCount < levelScript.thirdBoss)
            {
                GUI.skin.label.fontSize = (int)(selFont / 1.5f);
                int moreCyg = levelScript.thirdBoss - cygyCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more cygnets\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more cygnet\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }

		else if (number == 61)
        {
			// Bonus tiles draw their requirement with selGUI2. Example: ribCount 29 on tile 61
			// shows "1 more ribbon".
			if ( ribCount < 30)
            {
                GUI.skin = selGUI2;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.skin.label.fontSize = (int)(selFont/1.5f);
				int moreCyg = 30 - ribCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more ribbons\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more ribbon\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 62)
        {
			if ( ribCount < 40)
            {
                GUI.skin = selGUI2;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.skin.label.fontSize = (int)(selFont/1.5f);
				int moreCyg = 40 - ribCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more ribbons\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more ribbon\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 63)
        {
			if ( ribCount < 50)
            {
                GUI.skin = selGUI2;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.skin.label.fontSize = (int)(selFont/1.5f);
				int moreCyg = 50 - ribCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more ribbons\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more ribbon\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 64)
        {
			if ( ribCount < 60)
            {
                GUI.skin = selGUI2;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.skin.label.fontSize = (int)(selFont/1.5f);
				int moreCyg = 60 - ribCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more ribbons\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more ribbon\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }
        else if (number == 65)
        {
			if ( ribCount < 70)
            {
                GUI.skin = selGUI2;
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
                GUI.skin.label.fontSize = (int)(selFont/1.5f);
				int moreCyg = 70 - ribCount;
                if (moreCyg > 1)
                    tempCygText = moreCyg + " more ribbons\nrequired";
                else if (moreCyg == 1)
                    tempCygText = moreCyg + " more ribbon\nrequired";
                GUI.Label(new Rect(thisPos.x - Screen.width / 20, Screen.height - thisPos.y - (Screen.width / 20), Screen.width / 10, Screen.width / 10), tempCygText);
            }
        }


        // The caption restores full font size on whichever skin is current, selGUI or selGUI2. It
        // is Screen.width/8 wide, centred on the tile's x, and extends downward from the tile's
        // centre height.
        GUI.skin.label.fontSize = selFont;
		GUI.Label(new Rect(thisPos.x - Screen.width/16,Screen.height - thisPos.y,Screen.width/8,Screen.width/10)
			, "Level "+number);
	}
}
