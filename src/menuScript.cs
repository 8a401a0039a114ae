/*
 * Drives the on-screen text, buttons and scene flow for one scene, and Start picks the mode from
 * the loaded scene name: title menu, level menu and play, tutorial, story or chapter select. Start
 * also totals the saved best cygnets and earned ribbons from levelScript.levelInstance, sets up
 * the challenge bonus markers, and builds every GUI rectangle from the screen size and
 * logoScript.scalingFact. Update schedules boss rock and plant spawning, times challenge runs, and
 * plays the level-end darkening and ribbon sequence. OnGUI draws the current mode, runs the label
 * fade and steps the story. Scenes change through NextLevel, AutoFade.LoadLevel or
 * Application.LoadLevel, and state is shared with other scripts through static fields on
 * levelScript, inputScript, playerScript and runScript.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class menuScript : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the latest instance, so other scripts and NextLevel can reach the live menu
	/// without a lookup.
	/// </summary>
	public static menuScript menuInstance;
	public GUISkin menuGUI;
	public GUISkin fbGUI;
	public GUISkin cgGUI;
	public GUISkin addGUI;
	public GUISkin iapGUI;
	public GUISkin timeGUI;
	public GUISkin trophGUI;

	public GameObject redRib;
	public GameObject greenRib;
	public GameObject blueRib;
	private GameObject backGround;
	private GameObject foreGround;

	private GameObject redBonus;
	private GameObject greenBonus;
	private GameObject blueBonus;

	public GameObject rock1;
	public GameObject rock2;
	public GameObject rock3;
	public GameObject rock4;
	public GameObject plant1;
	public GameObject plant2;
	private GameObject spawnOb;

    private GameObject weatherSys;

	public GameObject topBorder;
	public GameObject botBorder;

	private float scrH;
	private float scrW;
	private float scrX;
	private float scrY;

	private float GUIadjustX;
	private float GUIadjustY;

	private float titleLabelW;
	private float titleLabelH;
	
	private int titleFontSize;
	private int guiFontSize;
	private int guiChapterSize;
	private int guiMenuSize;
	private int guiLabelSize;
	private int guiTutSize;

	private Rect fbButton;
	private Rect iapButton;
	private Rect addButton;
	private	Rect addLabel;

	private Rect timeButton;
	private Rect nextButton;
	private	Rect nextLabel;
	private Rect timeLabel;

	private Rect centreRect;
	private Rect topCentreRect;
	private Rect bottomCentreRect;
	private Rect lessTopCentreRect;

	private Rect topRightRect;
	private Rect bottomLeftRect;
	private Rect bottomRightRect;
	private Rect boxRect;

	private Rect redRect;
	private Rect greenRect;
	private Rect blueRect;

	private Rect addButton2;

	private Rect winButton1;
	private Rect winLabel1;

	
	private Rect winButton2;
	private Rect winLabel2;

	private Rect winButton3;
	private Rect winLabel3;

	private Rect trophBut;

	/// <summary>
	/// Mode flags. Start sets isMenu, isLevelMenu, isSelect, isStory or a tutorial flag from the
	/// scene name, and OnGUI checks them in turn to pick its drawing branch.
	/// </summary>
	public bool isMenu;
	public bool isLevelMenu;
	public bool isLevelPlay;
	public bool isLevelOver;
	public bool isSelect;
	public bool isStory;
	
	/// <summary>
	/// isTut, isTut4 and isTut5 draw tutText on its own in tutorial scenes, while isTut6 and isTut7
	/// add tutText under the level menu text of ordinary levels.
	/// </summary>
	public bool isTut;
	public bool isTut1;
	public bool isTut2;
	public bool isTut3;
	public bool isTut4;
	public bool isTut5;
	private bool isTut6;
    private bool isTut7;
	
	/// <summary>
	/// These flags step the label alpha of the menu skin inside OnGUI, and each one clears itself
	/// when alpha reaches 1 or 0.
	/// </summary>
	public bool isFadeIn;
	public bool isFadeOut;
	private bool isPlay;
	public bool isButtons;

	/// <summary>
	/// Level-end text stages. Only isBlueText is set in this script, after a death; the other two
	/// are public and are set from outside.
	/// </summary>
	public bool isRedText;
	public bool isGreenText;
	public bool isBlueText;

	public bool isRedActive;
	public bool isGreenActive;
	public bool isBlueActive;

	/// <summary>
	/// Makes the challenge bonus markers hide only once, at the start of challenge play, rather
	/// than on every OnGUI call.
	/// </summary>
	private bool bonOnce;

	/// <summary>
	/// Set in Start for the two boss scenes. Update clears them once spawning is scheduled, so each
	/// InvokeRepeating is registered only one time.
	/// </summary>
	private bool isBoss1;
	private bool isBoss2;
	/// <summary>
	/// One-shot request: Update stops both boss spawners, destroys the boss current if present,
	/// sets bossCancelled and resets this flag.
	/// </summary>
	public bool cancelBoss;
	/// <summary>
	/// True until the first OnGUI call, which only hides the labels and starts the fade-in instead
	/// of drawing the mode.
	/// </summary>
	private bool firstLoad = true;
	/// <summary>
	/// Keeps the level-end recount, achievement check, ribbon-win test and weather shutdown to a
	/// single run per scene.
	/// </summary>
	private bool countOnce;

	public bool isBroken1;
	public bool isBroken2;
	public bool isBroken3;
	public bool isBroken4;
	public bool isBroken5;
	public bool isBroken6;

	public bool bossCancelled;

	/// <summary>
	/// Set while OpenFacebookPage runs, so pressing the button again does not start a second
	/// coroutine.
	/// </summary>
	private bool isLooking;

	public bool isSaveOnce;

	public bool isCur1Move;
	public bool isCur2Move;
	public bool isCur3Move;
	public bool isCur4Move;
	public bool isCur5Move;
	public bool isCur6Move;
    public bool isCur7Move;
    public bool isCur8Move;

	public string selectText;
	public string unlockText;

	private string titleText;
	public string tutText;
	private string levelText;
	private string challengeText;
	public string redText;
	public string greenText;
	public string blueText;
	private string cygText;

	private string tempString;
	private string proceedString;
	private int tempStoryCount;

	public int levelNumber;
	public float titleTimer;
	
	/// <summary>
	/// Seconds of challenge play, counted in Update from the first tap until the player's run is
	/// over.
	/// </summary>
	public float challengTime;

	/// <summary>
	/// ribCount counts ribbons spawned so far in the level-end sequence. ribbonCount counts ribbons
	/// earned across all levels, with up to three per level.
	/// </summary>
	private int ribCount;
	private int ribbonCount;
	/// <summary>
	/// Sum of best cygnets over the first 61 levels, plus 4 for each gold cygnet caught.
	/// </summary>
	public int cygCount;

		private int randOb;
		private float randHeight;
		private float randWidth;
		private float tempRandHeight;
		private Vector3 randPos;
		public int maxTaps;
		/// <summary>
		/// Side for boss spawns, either -1 or 1. Each spawn call flips it.
		/// </summary>
		private float spawnDir;
		/// <summary>
		/// Either 0 or 1. At 0 the weather object is switched off in Start.
		/// </summary>
		private float weatherOn;
		/// <summary>
		/// Extra label scale, 1.2 on screens whose scaling factor is at least 1, otherwise 1.
		/// </summary>
		private float screenScale;
		/// <summary>
		/// Cygnet total at scene start, used by CygCheck to decide which milestone can be crossed
		/// by this level.
		/// </summary>
		public int startCyg;

	private shrinkScript tempPlant;

	private GameObject bossCurrent;

	public int bonusNum;
	public bool bonOver;

	/// <summary>
	/// Set by OnApplicationPause, so OpenFacebookPage can tell that opening the app link took the
	/// user away.
	/// </summary>
	private bool leftApp;
	/// <summary>
	/// ribChance is set in Start when the ribbon count sits 7 to 9 into a block of ten. ribWin is
	/// set at level end when that block has been passed.
	/// </summary>
	private bool ribChance;
	private bool ribWin;

	/// <summary>
	/// A duplicate instance only logs an error. The newer instance still replaces the static
	/// reference.
	/// </summary>
	void Awake ()
	{
		if(menuInstance != null)
		{
			Debug.LogError ("Multiple instances of Menu!");
		}
		menuInstance = this;
	}

	// Use this for initialization
	void Start ()
	{
		// Reset each load because story steps blank it before a scene change.
		proceedString = "TAP TO PROCEED";
		bonusNum = 0;

        // Tagged bonus markers may be absent from a scene, so every later use is null-checked.
        redBonus = GameObject.FindGameObjectWithTag("red");
        greenBonus = GameObject.FindGameObjectWithTag("green");
        blueBonus = GameObject.FindGameObjectWithTag("blue");

        weatherSys = GameObject.FindGameObjectWithTag("weather");
        // Integer Random.Range excludes its maximum, so this gives 0 or 1. The four scenes listed
        // below always keep the weather on.
        weatherOn = Random.Range(0,2);
		if(Application.loadedLevelName == "level_2-1" || Application.loadedLevelName == "level_3-1" || Application.loadedLevelName == "level_2-20" || Application.loadedLevelName == "level_3-20")
		{
			weatherOn = 1;
		}
		// Random.Range(1,3) gives 1 or 2, so spawnDir becomes 1*2-3 = -1 or 2*2-3 = 1.
		spawnDir = Random.Range(1,3) * 2 - 3;

        if(weatherSys != null && weatherOn == 0)
        {
            weatherSys.SetActive(false);
        }

		// All markers start hidden and are shown below only in challenge mode, for ribbons already
		// held.
		if(redBonus != null)
		{
			redBonus.SetActive(false);
		}
		if(greenBonus != null)
		{
			greenBonus.SetActive(false);
		}
		if(blueBonus != null)
		{
			blueBonus.SetActive(false);
		}

		// Levels 20, 40 and 60 onward never start in challenge mode.
		if(levelNumber == 20 || levelNumber == 40 || levelNumber >= 60)
		{
			levelScript.isChallenge = false;
		}

		// With a level record present, challenge mode carries into a new scene only through a
		// replay; any other load turns it off. The replay flag is consumed here either way.
		if(levelScript.levelInstance != null && levelScript.isReplay == false)
		{
			levelScript.isChallenge = false;
		}
		else
		{
			levelScript.isReplay = false;
		}
		
		// Each marker is shown when its ribbon is already held. Red needs the best cygnet count to
		// equal the level's total, green a best tap count within the goal, and blue a best time
		// within the goal. A best of 0 means no record yet, so green and blue are skipped.
		if(levelScript.isChallenge == true && isLevelMenu == true)
		{
			if(levelScript.levelInstance.allCyg[levelNumber] == levelScript.levelInstance.bestCyg[levelNumber])
			{
				if(redBonus != null)
				{
					redBonus.SetActive(true);
				}
			}
			if(levelScript.levelInstance.bestCounts[levelNumber] != 0)
			{
				if(levelScript.levelInstance.bestCounts[levelNumber] <= levelScript.levelInstance.tapCounts[levelNumber])
				{
						if(greenBonus != null)
						{
							greenBonus.SetActive(true);
						}
				}
			}
			if(levelScript.levelInstance.bestTimes[levelNumber] != 0)
			{
				if(levelScript.levelInstance.bestTimes[levelNumber] <= levelScript.levelInstance.levelTimes[levelNumber])
				{
					if(blueBonus != null)
					{
						blueBonus.SetActive(true);
					}
				}
			}
		}
		backGround = GameObject.FindGameObjectWithTag ("back");
		foreGround = GameObject.FindGameObjectWithTag ("fore");

		// Rebuilds both totals from the saved bests. The loop walks bestCyg and uses its position
		// as the index into the other per-level arrays, so those arrays must be at least as long
		// as bestCyg.
		if(levelScript.levelInstance != null)
		{
			cygCount = 0;
			ribbonCount = 0;

			int i = 0;
			
			foreach(var s in levelScript.levelInstance.bestCyg)
			{
				// Only the first 61 entries add to the cygnet total. Ribbons are still counted for
				// every entry.
				if(i < 61)
				{
					cygCount = cygCount + s;
				}
				// A ribbon is counted for each of time, cygnets and taps when the best is nonzero
				// and meets its goal, so one level adds between 0 and 3.
				if(levelScript.levelInstance.bestTimes[i] != 0)
				{
					if(levelScript.levelInstance.bestTimes[i] <= levelScript.levelInstance.levelTimes[i])
					{
						ribbonCount++;
					}
				}
				if(levelScript.levelInstance.bestCyg[i] != 0)
				{
					if(levelScript.levelInstance.bestCyg[i] >= levelScript.levelInstance.allCyg[i])
					{
						ribbonCount++;
					}
				}
				if(levelScript.levelInstance.bestCounts[i] != 0)
				{
					if(levelScript.levelInstance.bestCounts[i] <= levelScript.levelInstance.tapCounts[i])
					{
						ribbonCount++;	
					}
				}
				i++;
			}

			// Each caught gold cygnet adds 4 to the total.
			if(levelScript.levelInstance.isGold1Caught == true)
			{
				cygCount = cygCount + 4;
			}
			if(levelScript.levelInstance.isGold2Caught == true)
			{
				cygCount = cygCount + 4;
			}
			if(levelScript.levelInstance.isGold3Caught == true)
			{
				cygCount = cygCount + 4;
			}

			// Example: 27 ribbons sets ribChance because 27 % 10 = 7. Counts of 20 or less, or 75
			// and above, never qualify.
			if(ribbonCount > 20 && ribbonCount < 75 && ribbonCount%10 >= 7)
			{
				ribChance = true;
			}
		}

		// Baseline for CygCheck at level end.
		startCyg = cygCount;
		challengTime = 0;

		// Chapter-select captions. Chapters 2 and 3 show as playable once maxLevel passes 20 and
		// 40, the last levels of the previous chapters.
		if(inputScript.mapChoice == 1)
		{
			selectText = "1. lake derravaragh";
			unlockText = "Tap painting to choose chapter";
		}
		else if(inputScript.mapChoice == 2)
		{
			selectText = "2. straits of moyle";
			if(levelScript.levelInstance.maxLevel > 20)
			{
				unlockText = "Tap painting to choose chapter";
			}
			else
			{
				unlockText = "Beat Chapter 1 to play";
			}
		}	
		else if(inputScript.mapChoice == 3)
		{
			selectText = "3. inish glora";
			if(levelScript.levelInstance.maxLevel > 40)
			{
				unlockText = "Tap painting to choose chapter";
			}
			else
			{
				unlockText = "Beat Chapter 2 to play";
			}
		}	
		else if(inputScript.mapChoice == 4)
		{
			menuInstance.selectText = "4. bonus chapter";
			menuInstance.unlockText = "Collect ribbons to unlock levels";
		}

		// The scene name decides the mode. Any scene not listed below falls through to the plain
		// level menu.
		if (Application.loadedLevelName == "menu")
		{
			isMenu = true;
			levelScript.isSkip = 0;
		}
		else if (Application.loadedLevelName == "tutorial_1")
		{
			isTut1 = true;
			isTut = true;
			tutText = "Help Finnula round up all the CYGNETs\n\nmove Finnula by tapping behind her to\nmake a ripple which will push her\n\n";
		}
		else if (Application.loadedLevelName == "tutorial_3")
		{
			isTut3 = true;
			isTut = true;
			tutText = "The closer the tap, the harder the push\n\nSome levels will require speed\nsome require a softer touch\n\n";
		}
		else if (Application.loadedLevelName == "tutorial_2")
		{
			isTut2 = true;
			isTut = true;
			tutText = "Tap further away to gently push Finnula\n\nhitting an obstacle or falling off\nthe screen will reset the level\n\n";
		}	
		else if (Application.loadedLevelName == "tutorial_4")
		{
			isTut4 = true;
			tutText = "To perform a 'Water Brake'\ntap behind Finnula then immediatly\nin front of her at the same height\nsee fingers on screen for positioning\n\n";
		}
		else if (Application.loadedLevelName == "tutorial_5")
		{
			isTut5 = true;
			tutText = "To swim around tight corners\ntap behind Finnula then again just after\nthe corner and whilst she is still moving\nsee fingers on screen for positioning\n\n";
		}
		else if (Application.loadedLevelName == "tutorial_6")
		{
			isTut = true;
			tutText = "The Straits of Moyle has many currents\nThese will push and pull Finnula\nWatch the debris in the water\nto see their direction\n\n";
		}
		else if (Application.loadedLevelName == "tutorial_7")
		{
			isTut = true;
			tutText = "In Inish Glora, ice may block your path\n\nIf Finnula has enough speed she can smash it\nbe wary though, Ice can be unpredictable\n\n";
		}
		else if (Application.loadedLevelName == "level_1-3")
		{
			isTut6 = true;
			tutText = "Tap further from Finnula to make her\nmove slowly and only a small distance\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_1-15")
		{
			isTut6 = true;
			tutText = "There is one golden cygnet in each chapter\nIt is worth 5 normal cygnets!\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_2-10")
		{
			isTut7 = true;
			tutText = "Some strong currents have breaks\nTime it carefully for your chance\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_2-13")
		{
			isTut7 = true;
			tutText = "Be patient, the currents will stop\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_2-17")
		{
			isTut7 = true;
			tutText = "Make a mad dash for it!\nStarting position can be the key\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-4")
		{
			isTut6 = true;
			tutText = "The order Finnula goes after cygnets\nCan make life easier or harder\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-7")
		{
			isTut6 = true;
			tutText = "Catch the cygnets quickly\nBefore they disappear off the edge\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-14")
		{
			isTut6 = true;
			tutText = "Some ice sheets hold moving rocks apart\nGently push the ice to reach the cygnets\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-16")
		{
			isTut6 = true;
			tutText = "Don't forget that certain\ncurrents have pauses\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-19")
		{
			isTut6 = true;
			tutText = "Some ice is best\nleft unbroken\n";
			isLevelMenu = true;
		}
		else if (Application.loadedLevelName == "level_3-20")
		{
			isTut7 = true;
			tutText = "finnula can't cause any damage\nuse her stepmother's own power against her\n";
			isLevelMenu = true;
		}
        else if (Application.loadedLevelName == "bonus_1")
        {
            isTut7 = true;
            tutText = "be careful with your ripples\nthey can push more than one swan at once\n";
            isLevelMenu = true;
        }
		else if (Application.loadedLevelName == "level_select")
		{
			isSelect = true;
		}
		else if (Application.loadedLevelName == "story")
		{
			// Each story entry point sets its page text and maxTaps. Pages 1 to 3 and 19 to 21 are
			// filled in later by OnGUI as storyCounter advances.
			if (levelScript.storyCounter == 0)
			{
				titleText = "Aeons ago, in an Ireland filled with Druid magic\n\n"
				+"there was a king who had lost a wife\n\n"
					+"and four children who had lost a mother";
				   
				// The opening and closing passages run over four pages; every other entry is a
				// single page.
				maxTaps = 4;

			} 
			else if (levelScript.storyCounter == 4)
			{
				titleText = "For 900 years Finnula and her siblings would be cast as swans\n\n"
					+"unless perhaps she could reunite them\n\n"
						+"She would start by searching for her brother Aodh in Lake Deravaragh...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 5)
			{
				titleText = "Finnula rounded up as many cygnets as she could but Aodh was nowhere to be found\n\n"
					+"To make matters worse, some of the baby swans were learning to swim on their own...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 6)
			{
				titleText = "As Finnula grew accustomed to her new body she realised that\n\n"
					+" to control it she would have to\n"
						+"learn many new skills...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 7)
			{
				titleText = "Finnula felt she was getting close to her brother\n\n"
					+"but there was powerful druid magic beginning to get in her way\n\n"
						+"the landscape began to rumble as great rocks began to move...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 8)
			{
				titleText = "Aodh was not to be found among the myriad cygnets Finnula had caught\n\n"
					+"just as All Hope was crumpling from her wearying paper body\n\n"
						+"she spied one last swanling strangely reminiscent of her brother...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 9)
			{
				titleText = "Finnula had found Aodh!\n\n"
					+"Their joyous reunion was begrudgingly brief as she still had to find their twin siblings, Fiachra and Conn\n\n"
						+"The search would take them North to the turbulent seas of the Straits of Moyle...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 10)
			{
				titleText = "The currents were causing havoc everywhere Finnula went\n\n"
					+"and It was not only her in danger\n"
						+"some cygnets were drifting into trouble too...\n";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 11)
			{
				titleText = "Finnula shivered on in the search for Fiachra and Conn\n\n"
					+"The currents seemed unrelenting but upon closer inspection\n\n"
						+"it seemed that sometimes patience was rewarded with pauses in the stream...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 12)
			{
				titleText = "The waters around her surged and churned but Finnula would not be discouraged\n\n"
					+"Just then the currents started to swirl as if driven by some magic force...\n";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 13)
			{
				titleText = "Without warning the twins Fiachra and Conn raced into view\n"
					+"speeding along a roaring current\n\n"
						+"This torrent was not to be underestimated but Finnula would not abandon her kin...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 14)
			{
				titleText = "The siblings were finally reconciled!\n\n"
					+"They appeared as beautiful swans but lacked their inner grace,\n"
						+"what humanity remained thought only of revenge\n\n"
							+"the ballet headed west to storm their stepmother’s castle in wintry Inish Glora...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 15)
			{
				titleText = "The ice tore Finnula’s paper-thin skin but it could not shatter her resolve\n\n"
					+"Even The rocks surrounding and water beneath her seemed determined to deny her retribution...\n";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 16)
			{
				titleText = "The blockade of elements was virtually impenetrable and grew less natural as the castle approached\n\n"
					+"Perhaps Finnula could turn her stepmother’s power against her and use the scenery to her advantage...\n";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 17)
			{
				titleText = "Finnula had found her brothers and sister and reached her stepmother’s castle\n\n"
					+"Upon seeing the prolonged lives of her creations, the witch had cheated death by casting the same spell on herself\n\n"
						+"her druid magic was impressive but one can only cheat death for so long...";
				maxTaps = 1;
			}
			else if (levelScript.storyCounter == 18)
			{
				titleText = "Finally, Their father was avenged and The long winter holding Inish Glora in its arctic grasp was broken!\n\n"
					+"at last Finnula, Aodh, Fiachra and Conn could be free of their swan prisons";
				maxTaps = 4;
			}
			isStory = true;
		}
		else if (Application.loadedLevelName == "level_1-20")
		{
			isBoss1 = true;
			isLevelMenu = true;
			// Boss scenes shrink the camera by the scaling factor and move both borders by the
			// same factor. For example, 1.25 gives an orthographic size of 3.0 and divides each
			// border's y by 1.25.
			Camera.main.orthographicSize = 3.75f/logoScript.scalingFact;
			topBorder.transform.position = new Vector3(topBorder.transform.position.x,topBorder.transform.position.y/logoScript.scalingFact, topBorder.transform.position.z);
			botBorder.transform.position = new Vector3(botBorder.transform.position.x,botBorder.transform.position.y/logoScript.scalingFact, botBorder.transform.position.z);

		}
		else if (Application.loadedLevelName == "level_2-20")
		{
			isBoss2 = true;
			isLevelMenu = true;
			Camera.main.orthographicSize = 3.75f/logoScript.scalingFact;
			topBorder.transform.position = new Vector3(topBorder.transform.position.x,topBorder.transform.position.y/logoScript.scalingFact, topBorder.transform.position.z);
			botBorder.transform.position = new Vector3(botBorder.transform.position.x,botBorder.transform.position.y/logoScript.scalingFact, botBorder.transform.position.z);
		}
		else
		{
			isLevelMenu = true;
		}

		if (levelScript.levelInstance != null)
		{
			// levelNumber is the scene's build index offset by firstLevel, and it serves as the
			// index into every per-level array.
			levelNumber = Application.loadedLevel - levelScript.levelInstance.firstLevel;
		}

		if(levelScript.levelInstance != null)
		{
			// maxLevel only tracks levels up to 60, only rises here, and is kept at 1 or more.
			if(levelNumber <= 60)
			{
				if(levelScript.levelInstance.maxLevel < levelNumber)
				{
					levelScript.levelInstance.maxLevel = levelNumber;
				}
				if(levelScript.levelInstance.maxLevel <= 0)
				{
					levelScript.levelInstance.maxLevel = 1;
				}
			}
		}

		// If the maze is already beaten, the boss current is destroyed before play.
		if(isBoss2)
		{
			bossCurrent = GameObject.FindGameObjectWithTag("current2");
			if(levelScript.isMazeBeaten && bossCurrent != null)
			{
				Destroy(bossCurrent);
			}
		}
		if(isLevelMenu)
		{
			// When the required count is 0, cygText stays unset unless one of the special texts
			// below replaces it.
			if(levelScript.levelInstance.cygCounts[levelNumber] == 1)
			{
				cygText = "catch at least " + levelScript.levelInstance.cygCounts[levelNumber] + " cygnet"; 
			}
			else if (levelScript.levelInstance.cygCounts[levelNumber] > 1)
			{
				cygText = "catch at least " + levelScript.levelInstance.cygCounts[levelNumber] + " cygnets"; 
			}
			if(isBoss1)
			{
				cygText = "CATCH AODH!";
			}
			else if(isBoss2)
			{
				cygText = "CATCH FIACHRA AND CONN!";
			}
			else if(Application.loadedLevelName == "level_3-20")
			{
				cygText = "DEFEAT THE BLACK SWAN!";
			}
			else if(levelNumber >= 61)
			{
				cygText = "CATCH ALL OF THE CYGNETS";
			}
			// Challenge mode shows a table of goal and best taps and times, with times to one
			// decimal, in place of the level number.
			if(levelScript.isChallenge == true)
			{
				levelText = "\n\tTAPS\tTIME\nGOAL\t " + levelScript.levelInstance.tapCounts[levelNumber] + "\t"
					+ levelScript.levelInstance.levelTimes[levelNumber].ToString("F1") + "\n BEST\t " 
					+ levelScript.levelInstance.bestCounts[levelNumber] + "\t"
						+ levelScript.levelInstance.bestTimes[levelNumber].ToString("F1");
				challengeText = "turn off\nchallenges";
			}
			else
			{
				levelText = "level " + levelNumber.ToString() + "\n\n" + cygText;
				challengeText = "turn on\nchallenges";
			}
		}

		tempStoryCount = levelScript.storyCounter;

		// Bonus levels always clear the skip counter.
		if(levelNumber > 60)
		{
			levelScript.isSkip = 0;
		}

		// Below 1 the GUI area is resized along its height, otherwise along its width. GUIadjust
		// is the divisor for that axis and 1 for the other.
		if(logoScript.scalingFact < 1)
		{
			GUIadjustY = logoScript.scalingFact;
			GUIadjustX = 1;
			screenScale = 1;
		}
		else
		{
			screenScale = 1.2f;
			GUIadjustX = logoScript.scalingFact;
			GUIadjustY = 1;
		}


        // Example, a 1280x800 screen with scalingFact 1.25: GUIadjustX is 1.25 and screenScale is
        // 1.2, so titleLabelW = 1280/1.25/2*1.2 = 614.4 and titleLabelH = 800/1/2*1.2 = 480.
        scrH = Screen.height;
		scrW = Screen.width; // get the screen height and width

		titleLabelW = scrW/GUIadjustX/2 * screenScale;
		titleLabelH = scrH/GUIadjustY/2 * screenScale;



		// Font sizes follow the adjusted width. In the same example the title size is
		// (int)(0.12*1280/1.25) = 122.
		titleFontSize = (int)(0.12f*Screen.width/GUIadjustX);

		guiFontSize = (int)(0.045f*Screen.width/GUIadjustX);

		guiChapterSize = (int)(0.08f*Screen.width/GUIadjustX);

		guiMenuSize = (int)(0.035f*Screen.width/GUIadjustX);

		guiLabelSize = (int)(0.02f*Screen.width/GUIadjustX);

		guiTutSize = (int)(0.0425f*Screen.width/GUIadjustX);
	

		// scrW and scrH now hold the adjusted GUI area, and scrX and scrY centre it on the real
		// screen. For example, 1280/1.25 = 1024 wide gives scrX = (1280-1024)/2 = 128. Every
		// rectangle below adds these offsets.
		scrW = Screen.width/GUIadjustX; 
		scrH = Screen.height/GUIadjustY;
		
		scrX = (Screen.width - scrW)/2;
		scrY = (Screen.height - scrH)/2;

		
		// Positions are fractions of the adjusted area. For example, 15*scrH/16 puts the bottom
		// label's centre one sixteenth above the lower edge.
		centreRect = new Rect (scrW/2 - 1.5f *titleLabelW/2 + scrX, scrH/2 - 1.5f * titleLabelH/2 + scrY, titleLabelW*1.5f, titleLabelH*1.5f);
		bottomCentreRect = new Rect (scrW/2 - titleLabelW + scrX, 15*scrH/16 - titleLabelH/2 + scrY, titleLabelW*2, titleLabelH);

		topCentreRect = new Rect (scrW/2 - titleLabelW + scrX, 1f*scrH/8 - titleLabelH/2 + scrY, titleLabelW*2, titleLabelH);
		lessTopCentreRect = new Rect (scrW/2 - titleLabelW + scrX, 1.75f*scrH/8 - titleLabelH/2 + scrY, titleLabelW*2, titleLabelH);


		boxRect = new Rect (14.5f*scrW/16 - titleLabelW/6 + scrX, 0.6f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/3, titleLabelH/3);

		addButton2 = new Rect (1f*scrW/16 - titleLabelW/12 + scrX,0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);

		redRect = new Rect(1.10f*scrW/2 - titleLabelW/2+ scrX, 1.35f*scrH/4 - titleLabelH/2 + scrY, titleLabelW, titleLabelH);
		greenRect = new Rect(1.10f*scrW/2 - titleLabelW/2+ scrX, 2.25f*scrH/4 - titleLabelH/2 + scrY, titleLabelW, titleLabelH);
		blueRect = new Rect(1.10f*scrW/2 - titleLabelW/2+ scrX, 3.15f*scrH/4 - titleLabelH/2 + scrY, titleLabelW, titleLabelH);
		
		topRightRect = new Rect (15.5f*scrW/16 - titleLabelW/4 + scrX, 0.5f*scrH/8 - titleLabelH/4 + scrY, titleLabelW/2, titleLabelH/2);
		trophBut = new Rect (12f*scrW/16 - titleLabelW/14 + scrX, 0.75f*scrH/8 - titleLabelH/10.5f + scrY, titleLabelW/7, titleLabelH/5.25f);
		
		// The top-row icon buttons share one size and height and differ only in x, at 12, 13.5 and
		// 15 sixteenths of the width.
		iapButton = new Rect (15f*scrW/16 - titleLabelW/14 + scrX, 0.75f*scrH/8 - titleLabelH/10.5f + scrY, titleLabelW/7, titleLabelH/5.25f);
		fbButton = new Rect (13.5f*scrW/16 - titleLabelW/14 + scrX, 0.75f*scrH/8 - titleLabelH/10.5f + scrY, titleLabelW/7, titleLabelH/5.25f);

		addButton = new Rect (7f*scrW/16 - titleLabelW/12 + scrX,0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		timeButton = new Rect (9f*scrW/16 - titleLabelW/12 + scrX, 0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		addLabel = new Rect (7f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);
		timeLabel = new Rect (9f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);
		
		nextButton = new Rect (14.5f*scrW/16 - titleLabelW/12 + scrX, 0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		nextLabel = new Rect (14.5f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);

		// Three result buttons sit at 6, 8 and 10 sixteenths of the width, each with its label
		// half a band lower.
		winButton1 = new Rect (6f*scrW/16 - titleLabelW/12 + scrX,0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		winLabel1 = new Rect (6f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);
		
		winButton2 = new Rect (8f*scrW/16 - titleLabelW/12 + scrX, 0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		winLabel2 = new Rect (8f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);

		winButton3 = new Rect (10f*scrW/16 - titleLabelW/12 + scrX, 0.75f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/6, titleLabelH/4.5f);
		winLabel3 = new Rect (10f*scrW/16 - titleLabelW/8 + scrX, 1.5f*scrH/8 - titleLabelH/9 + scrY, titleLabelW/4, titleLabelH/4.5f);
		
		// Chapter-select arrows sit at 1/16 and 15/16 of the width, vertically centred.
		bottomLeftRect = new Rect (1*scrW/16 - titleLabelW/2 + scrX, 8*scrH/16 - titleLabelH/2 + scrY, titleLabelW, titleLabelH);
		bottomRightRect = new Rect (15*scrW/16 - titleLabelW/2 + scrX, 8*scrH/16 - titleLabelH/2 + scrY, titleLabelW, titleLabelH);

	}

	// Update is called once per frame
	void Update ()
	{
		// Spawners are scheduled only once play begins, and the flag is cleared so later frames do
		// not stack more invocations. Rocks are skipped once the maze is beaten; plants are not.
		if(isBoss1 && isLevelPlay)
		{
			if(levelScript.isMazeBeaten == false)
			{
				InvokeRepeating("BossSpawn",0.5f,5.0f);
			}
			InvokeRepeating("PlantSpawn",2,12.5f);
			isBoss1 = false;
		}
		if(isBoss2 && isLevelPlay)
		{
			if(levelScript.isMazeBeaten == false)
			{
				InvokeRepeating("BossSpawn2",0.5f,4.5f);
			}
			isBoss2 = false;
		}
		if(cancelBoss == true)
		{
			bossCancelled = true;
			CancelInvoke("BossSpawn");
			CancelInvoke("BossSpawn2");
			if(bossCurrent != null)
			{
				Destroy(bossCurrent);
			}
			cancelBoss = false;
		}

		// The challenge clock starts at the first tap and stops when the player's run is over.
		if(isLevelPlay == true && inputScript.tapCount > 0 && playerScript.isOver == false)
		{
			challengTime += Time.deltaTime;
		}

		// At level end each frame darkens the background by 0.035 and the foreground by 0.021 per
		// channel while red is above 0. From 1 that takes about 29 and 48 frames.
		if(isLevelOver == true &&  isBlueText == false)
		{
			if(backGround.renderer.material.color.r > 0)
			{
				float scaleFac = 0.035f;
				backGround.renderer.material.color = new Color(backGround.renderer.material.color.r - scaleFac,backGround.renderer.material.color.g - scaleFac,backGround.renderer.material.color.b - scaleFac);
			}
			if(foreGround.renderer.material.color.r > 0)
			{
				float scaleFac = 0.021f;
				foreGround.renderer.material.color = new Color(foreGround.renderer.material.color.r - scaleFac,foreGround.renderer.material.color.g - scaleFac,foreGround.renderer.material.color.b - scaleFac);
			}
			titleTimer += Time.deltaTime;
			if(playerScript.isDead == false)
			{
				// One ribbon per second. Challenge mode spawns red, green, then blue at y 1.25,
				// -0.5 and -2.25; otherwise a single red ribbon at y 0. ribCount keeps rising past
				// 3, but nothing more is spawned.
				if(titleTimer >= 1)
				{
					ribCount = ribCount + 1;
					if(levelScript.isChallenge == true)
					{
						if(ribCount == 1)
						{
							Instantiate(redRib, new Vector3(-10,1.25f ,-4), Quaternion.identity);
						}
						else if (ribCount == 2)
						{
							Instantiate(greenRib, new Vector3(-10,-0.5f ,-4), Quaternion.identity);
						}
						else if (ribCount == 3)
						{
							Instantiate(blueRib, new Vector3(-10,-2.25f ,-4), Quaternion.identity);
							
						}	
					}
					else if (ribCount == 1)
					{
						Instantiate(redRib, new Vector3(-10,0 ,-4), Quaternion.identity);
					}
					titleTimer = 0;
				}
			}
			else // dead
			{
				// After a death, two seconds pass before isBlueText is set. That also ends this
				// sequence, which requires isBlueText to be false.
				if(titleTimer >= 2)
				{
					isBlueText = true;
					titleTimer = 0;
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the immediate-mode GUI on each call. The mode branches are skipped on the first
	/// call, but the level-over results at the end are drawn on every call, the first included.
	/// </summary>
	void OnGUI ()
	{
		// OnGUI can run several times per frame, once per GUI event, so the fade steps below
		// happen per call rather than per frame.
		GUI.skin = menuGUI;

		if (isFadeIn == true)
		{
			// Fade-in raises the label alpha by 0.01 per call. Fade-out lowers it by 0.015 and
			// cancels any running fade-in.
			if(GUI.skin.label.normal.textColor.a < 1)
			{
				GUI.skin.label.normal.textColor = new Color(GUI.skin.label.normal.textColor.r,GUI.skin.label.normal.textColor.g,GUI.skin.label.normal.textColor.b,GUI.skin.label.normal.textColor.a + 0.01f);
			}
			else
			{
				isFadeIn = false;
			}

		}
		if (isFadeOut == true)
		{
			isFadeIn = false;

			if(GUI.skin.label.normal.textColor.a > 0)
			{
				GUI.skin.label.normal.textColor = new Color(GUI.skin.label.normal.textColor.r,GUI.skin.label.normal.textColor.g,GUI.skin.label.normal.textColor.b,GUI.skin.label.normal.textColor.a - 0.015f);
			}
			else
			{
				// A finished fade-out in story mode starts a fade-in, which keeps the story step
				// below from starting another fade-out while it advances the page.
				isFadeOut = false;
				isPlay = false;
				if(isStory == true)
				{
					isFadeIn = true;
				}
			}
		}

		if (firstLoad == true)
		{
			GUI.skin.label.normal.textColor = new Color32(0,0,0,0);
			isFadeIn = true;
			firstLoad = false;
		}
		else
		{




		if (isMenu == true)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.fontSize = titleFontSize;
			GUI.Label (centreRect, "legend of lir");
			GUI.skin.label.fontSize = guiFontSize;
			GUI.skin.box.fontSize = guiFontSize;
			GUI.Label (bottomCentreRect, "TAP SCREEN TO continue");
			
			// Each button draws its image from its own skin, so GUI.skin is switched before each
			// call and later text uses whatever skin is left active.
			GUI.skin = fbGUI;
			if(GUI.Button (fbButton, string.Empty))
			{
				if(isLooking == false)
				{
					StartCoroutine(OpenFacebookPage());
				}
			}

			GUI.skin = iapGUI;
				if(GUI.Button (iapButton, string.Empty))
				{
					isFadeOut = true;
					runScript.isSlideRight = true;
				}

			GUI.skin = trophGUI;
				if(GUI.Button (trophBut, string.Empty))
				{
					GPG.gpg_instance.GPGSignIn();
				}

			   // The extra button only appears while runScript.isSettings is true.
			   if(runScript.isSettings == true)
				{
					GUI.skin = timeGUI;
					if(GUI.Button (addButton2, string.Empty))
					{
						isFadeIn = true;
						runScript.isSlideLeft = true;
					}
				}
		}
		else if (isLevelMenu == true || isLevelPlay == true)
		{
			if(isPlay == false)
			{
			GUI.skin.label.fontSize = guiFontSize;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label (centreRect, levelText + "\n\nTAP TO PLAY");
			// Hint levels show tutText under the level text in the tutorial font size.
			if(isTut6 == true || isTut7 == true)
			{
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.skin.label.fontSize = guiTutSize;
				GUI.Label (bottomCentreRect, tutText);
			}
			}
		}
		else if (isTut == true || isTut4 == true  || isTut5 == true)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.fontSize = guiTutSize;
			GUI.Label (bottomCentreRect, tutText);
		}



		else if (isStory == true)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			// The proceed prompt uses 1.35 times the small label size. For example, guiLabelSize
			// 20 gives 27.
			GUI.skin.label.fontSize = (int)(guiLabelSize * 1.35f);
			GUI.Label (bottomCentreRect, proceedString);
			GUI.skin.label.fontSize = guiMenuSize;	
			GUI.Label (centreRect, titleText);
			// titleTimer grows on each OnGUI call. At 45 the page fades out, and once the fade
			// ends storyCounter steps up and the branch for the new value runs.
			titleTimer += Time.deltaTime;
			
			if(titleTimer >= 45)
			{
				if(isFadeIn == false)
				{
					isFadeOut = true;
				}
				// Example: NextLevel after level 5 sets storyCounter to 5 and loads this scene.
				// Page 5 shows, then this step makes it 6, which loads level_1-6.
				if (isFadeOut == false)
				{
					isFadeIn = true;
					levelScript.storyCounter++;
					maxTaps--;
					titleTimer = 0;
				}
				// Text pages update tempStoryCount. Scene loads leave it unchanged, but titleTimer
				// is back at 0, so this block does not run again straight away.
				if(levelScript.storyCounter != tempStoryCount)
				{
					if(levelScript.storyCounter == 1)
					{
						titleText = 
							"When he could mourn no longer the king remarried\n\n"
								+"but in his haste to restore a once happy home\n\n"
									+"he chose his new wife poorly";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 2)
					{
						titleText = 
							"Unable to replace their mother\n\n"
								+"the new queen cast a spell upon each of of her husband’s children\n\n"
									+"turning them into swans\n"
										+"as fragile as paper";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 3)
					{
						titleText = 
							"The eldest of the four, Finnula\n\n"
								+"seethed with rage at her witch of a stepmother\n\n"
									+"For now however she could do no more than set out to find her lost siblings…";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 4)
					{
						// Clearing both strings blanks the page while AutoFade moves to the next
						// scene.
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("tutorial_1", 3, 1, Color.black);
						
					}
					else if(levelScript.storyCounter == 5)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						inputScript.mapChoice = 1;
						Application.LoadLevel("level_select");
					}
					else if(levelScript.storyCounter == 6)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_1-6", 3, 2.5f, Color.black);
						
					}
					else if(levelScript.storyCounter == 7)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("tutorial_4", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 8)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_1-16", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 9)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_1-20", 3, 1, Color.black);
					}	
					else if(levelScript.storyCounter == 10)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						inputScript.mapChoice = 2;
						Application.LoadLevel("level_select");
					}	
					else if(levelScript.storyCounter == 11)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_2-5", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 12)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_2-10", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 13)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_2-16", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 14)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_2-20", 3, 1, Color.black);
					}	
					else if(levelScript.storyCounter == 15)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						inputScript.mapChoice = 3;
						Application.LoadLevel("level_select");
					}	
					else if(levelScript.storyCounter == 16)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_3-6", 3, 1, Color.black);
					}	
					else if(levelScript.storyCounter == 17)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_3-14", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 18)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						AutoFade.LoadLevel ("level_3-20", 3, 1, Color.black);
					}
					else if(levelScript.storyCounter == 19)
					{
						titleText = 
							"But they were no longer children and their human bodies had long since withered and returned to the earth\n\n"
							+"Finnula took her three siblings under her magnificent wings and craned her slender neck towards the sun";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 20)
					{
						titleText =
							"With one last breath she made her final cry as all four of their bodies turned to stone, leaving a spectacular monument that stands to this day\n\n"
								+"a memento of their myth, a testament to their legend, a celebration of\nthe children of lir.";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 21)
					{
						titleText =
							"'legend of lir'\nby Alex Rowan\n\n"
							+"Thank you for playing my game, I hope you enjoyed it\n\n"
							+"See if you can unlock the bonus levels in the fourth chapter by collecting challenge ribbons!";
						tempStoryCount = levelScript.storyCounter;
					}
					else if(levelScript.storyCounter == 22)
					{
						proceedString = string.Empty;
						titleText = string.Empty;
						// After the last page maxLevel is set to 61 before returning to the menu.
						levelScript.levelInstance.maxLevel = 61;
						AutoFade.LoadLevel ("menu", 2, 2.5f, Color.black);
					}
				}
			}
		}
		else if (isSelect == true)
		{
			// Unzoomed map: chapter title, unlock hint and arrows. The arrows hide while the map
			// moves or zooms, and the outer ends of the chapter range offer a return to the menu.
			if(inputScript.isMapZoomed == false)
			{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.fontSize = guiChapterSize;
			GUI.Label (topCentreRect, selectText);
			GUI.skin.label.fontSize = guiMenuSize;

			GUI.Label (lessTopCentreRect, unlockText);
					// Chapters 1 to 3 show a plain right arrow. Chapter 4 shows the way back to
					// the menu instead.
					if(inputScript.mapChoice < 4 && inputScript.mapMove == false && inputScript.mapMoveBack == false && inputScript.mapZoom == false)
					{
						GUI.Label (bottomRightRect, ">>\n");
					}
					else if (inputScript.mapChoice == 4 && inputScript.mapMove == false && inputScript.mapMoveBack == false && inputScript.mapZoom == false)
					{
						GUI.Label (bottomRightRect, "\n\n>>\nback\nto\nmenu");	
					}
						
					if(inputScript.mapChoice > 1 && inputScript.mapMove == false && inputScript.mapMoveBack == false && inputScript.mapZoom == false)
					{
						GUI.Label (bottomLeftRect, "<<\n");
					}
					else if (inputScript.mapChoice == 1 && inputScript.mapMove == false && inputScript.mapMoveBack == false && inputScript.mapZoom == false)
					{
						GUI.Label (bottomLeftRect, "\n\n<<\nback\nto\nmenu");	
					}
				}
			else if(inputScript.mapZoom == false)
			{
				// Zoomed map: shows the cygnet total out of 210 in a box at reduced font size.
				GUI.skin.box.fontSize = (int)(guiFontSize*0.8f);
				GUI.Box (boxRect, cygCount.ToString () + "/210");

				GUI.skin = timeGUI;
					if(GUI.Button (addButton2, string.Empty))
					{
					}
			}
		}

		else
		{
			// Outside every mode the labels are made fully transparent.
			GUI.skin.label.normal.textColor = new Color32(0,0,0,0);
		}

		// Level-menu buttons show only before play, outside a fade-out, and until one of them has
		// been pressed, which sets isButtons.
		if (isLevelMenu == true && isLevelPlay == false && isFadeOut == false && isButtons == false)
		{
		// The forward button appears for a level below maxLevel or once isSkip reaches 8, and
		// never at level 60 or later.
		if (levelScript.levelInstance.maxLevel > levelNumber || levelScript.isSkip >= 8)
		{
				if(levelNumber < 60)
				{
					if(GUI.Button (nextButton, string.Empty)) //next
					{
						playerScript.isOver = true;
						playerScript.isDead = true;
						// Going forward clears the maze and skip state, then fades out and hides
						// these buttons while NextLevel loads.
						levelScript.isMazeBeaten = false;
						levelScript.isSkip = 0;
						isFadeOut = true;
						isButtons = true;
						
						NextLevel();
					}
				}
		}
			GUI.skin.label.fontSize = guiLabelSize;

			if(levelScript.levelInstance.maxLevel > levelNumber && levelNumber < 60)
			{
				GUI.Label(nextLabel, "NEXT\n");
			}
			else if(levelScript.isSkip >= 8 && levelNumber < 60)
			{
				GUI.Label(nextLabel, "SKIP\n");
			}
			GUI.Label(addLabel, "LEVEL\nSELECt");
			GUI.Label(timeLabel, challengeText);

			GUI.skin = addGUI;
			if(GUI.Button (addButton, string.Empty)) // mountain
			{

				// Level select opens the chapter holding this level: 20 or lower is 1, 21 to 40 is
				// 2, 41 to 60 is 3, above 60 is 4. For example, level 27 opens chapter 2.
				if(levelNumber <= 20)
				{
					inputScript.mapChoice = 1;
				}
				else if (levelNumber > 20 && levelNumber <= 40)
				{
					inputScript.mapChoice = 2;
				}
				else if (levelNumber > 40 && levelNumber <= 60)
				{
					inputScript.mapChoice = 3;
				}
				else if (levelNumber > 60)
				{
					inputScript.mapChoice = 4;
				}
				Application.LoadLevel("level_select");

			}

			GUI.skin = timeGUI;
			// GUI.Button is evaluated first, so the button is still drawn on levels 20, 40 and 60
			// onward, but clicks there are ignored.
			if(GUI.Button (timeButton, string.Empty) && levelNumber != 20 && levelNumber != 40 && levelNumber < 60) // challenges
			{
				// Turning challenges on rebuilds the goal table and shows markers for ribbons
				// already held, using the same tests as Start. Turning them off restores the level
				// text and hides all three markers.
				if (levelScript.isChallenge == false)
				{
					levelScript.isChallenge = true;
					levelText = "\n\tTAPS\tTIME\nGOAL\t " + levelScript.levelInstance.tapCounts[levelNumber] + "\t"
						+ levelScript.levelInstance.levelTimes[levelNumber].ToString("F1") + "\n BEST\t " 
							+ levelScript.levelInstance.bestCounts[levelNumber] + "\t"
								+ levelScript.levelInstance.bestTimes[levelNumber].ToString("F1");
					challengeText = "turn off\nchallenges";

					if(levelScript.levelInstance.allCyg[levelNumber] == levelScript.levelInstance.bestCyg[levelNumber])
					{
						if(redBonus != null)
						{
							redBonus.SetActive(true);
						}
					}
					
					if(levelScript.levelInstance.bestCounts[levelNumber] != 0)
					{
						if(levelScript.levelInstance.bestCounts[levelNumber] <= levelScript.levelInstance.tapCounts[levelNumber])
						{
							if(greenBonus != null)
							{
								greenBonus.SetActive(true);
							}
						}
					}
					
					if(levelScript.levelInstance.bestTimes[levelNumber] != 0)
					{
						if(levelScript.levelInstance.bestTimes[levelNumber] <= levelScript.levelInstance.levelTimes[levelNumber])
						{
							if(blueBonus != null)
							{
								blueBonus.SetActive(true);
							}
						}
					}
				}
				else 
				{
					levelScript.isChallenge = false;
					levelText = "level " + levelNumber.ToString() + "\n\n" + cygText;
					challengeText = "turn on\nchallenges";

					if(redBonus != null)
					{
						redBonus.SetActive(false);
					}
					if(greenBonus != null)
					{
						greenBonus.SetActive(false);
					}
					if(blueBonus != null)
					{
						blueBonus.SetActive(false);
					}
				}
			}
		}

		// During challenge play the markers are hidden once, and a counter is drawn such as 3/5
		// Taps with the elapsed time below it.
		if(isLevelMenu == false && isLevelPlay == true && levelScript.isChallenge == true)
		{
			if(bonOnce == false)
			{
				if(redBonus != null)
				{
					redBonus.SetActive(false);
				}
				if(greenBonus != null)
				{
					greenBonus.SetActive(false);
				}
				if(blueBonus != null)
				{
					blueBonus.SetActive(false);
				}
				bonOnce = true;
			}

			GUI.skin = addGUI;
				GUI.skin.label.fontSize = guiMenuSize;
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.Label(topRightRect, inputScript.tapCount + "/" + levelScript.levelInstance.tapCounts[levelNumber] + " Taps\n        " + challengTime.ToString("F1"));
		}
		}

		if (isLevelOver == true)
		{
			if(countOnce == false)
			{
				// The totals are recomputed once with the same rules as Start and then passed to
				// CygCheck against startCyg.
				if(levelScript.levelInstance != null)
				{
					cygCount = 0;
					
					int i = 0;
					ribbonCount = 0;
					
					foreach(var s in levelScript.levelInstance.bestCyg)
					{
						if(i < 61)
						{
							cygCount = cygCount + s;
						}
						if(levelScript.levelInstance.bestTimes[i] != 0)
						{
							if(levelScript.levelInstance.bestTimes[i] <= levelScript.levelInstance.levelTimes[i])
							{
								ribbonCount++;
							}
						}
						if(levelScript.levelInstance.bestCyg[i] != 0)
						{
							if(levelScript.levelInstance.bestCyg[i] >= levelScript.levelInstance.allCyg[i])
							{
								ribbonCount++;
							}
						}
						if(levelScript.levelInstance.bestCounts[i] != 0)
						{
							if(levelScript.levelInstance.bestCounts[i] <= levelScript.levelInstance.tapCounts[i])
							{
								ribbonCount++;	
							}
						}
						i++;
					}

					if(levelScript.levelInstance.isGold1Caught == true)
					{
						cygCount = cygCount + 4;
					}
					if(levelScript.levelInstance.isGold2Caught == true)
					{
						cygCount = cygCount + 4;
					}
					if(levelScript.levelInstance.isGold3Caught == true)
					{
						cygCount = cygCount + 4;
					}
					CygCheck(cygCount);
				}

				// Example: 28 ribbons at start sets ribChance, and 31 now gives 31 % 10 = 1, so
				// ribWin is set.
				if(ribChance == true && ribbonCount%10 <= 2)
				{
					ribWin = true;
				}	

				// The weather object is switched off for the results screen.
				if(weatherSys != null)
				{
					weatherSys.SetActive(false);
				}
				countOnce = true;
			}
			GUI.skin.label.fontSize = guiMenuSize;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			// Results text is forced to opaque white on every call, overriding any fade alpha.
			GUI.skin.label.normal.textColor = new Color32(255,255,255,255);
			if (isRedText == true)
			{
				if(levelScript.isChallenge == true)
				{
					GUI.Label (redRect, redText);					
				}
				else
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					if (levelNumber != 20 && levelNumber != 40 && levelNumber != 60)
					{
						GUI.Label (centreRect, "Well done\nAll cygnets found!\n\n"
						           
						           +"red ribbon earned");
					}
					
				if(Application.loadedLevelName == "level_1-1")
				{
					GUI.Label (bottomCentreRect, "earn ribbons to unlock bonus levels\n"
						
						+"there are 3 in each level\n\n"
						
						+"turn on challenges to see more details\n\n");
					
									}

				}
				// Outside challenge mode the unlock notice appears with the red-ribbon text. In
				// challenge mode it waits for the blue stage below.
				if(ribWin == true && levelScript.isChallenge == false)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label(bottomCentreRect, "bonus level unlocked!\n"
					          
					          +"See chapter 4 in level select");
				}
			}
			
			if (isGreenText == true)
			{
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.Label (greenRect, greenText);
			}
			
			
			if (isBlueText == true)
			{
				// A death shows blueText centred. In challenge mode it is drawn as the third row
				// instead.
				if (playerScript.isDead == true)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label (centreRect, blueText);
				}
				else if (levelScript.isChallenge == true)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleLeft;
					GUI.Label (blueRect, blueText);
				}
				if(ribWin == true && levelScript.isChallenge == true)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label(bottomCentreRect, "bonus level unlocked!\n");
				}

				if(levelNumber == 20)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label (centreRect, "Aodh found!\n\n"
					           
					           +"Congratulations,\nyou are one step closer\nto finding your stepmother");
				}
				else if(levelNumber == 40)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label (centreRect, "Fiachra and Conn found!\n\n"
					           
					           +"Congratulations,\nyou getting very close\nto finding your stepmother");
				}
				else if(levelNumber == 60)
				{
					GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					GUI.Label (centreRect, "The Evil witch has been defeated!\n\n"
					           
					           +"Congratulations,\nyou have found your siblings\nand brought your stepmother to justice");
				}


				GUI.skin.label.fontSize = guiLabelSize;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				GUI.Label(winLabel1, "level\nselect");
				GUI.Label(winLabel2, "REPLAY\n");
				// winLabel3 draws tempString as set on the previous call. The branch below
				// refreshes it on every call.
				GUI.Label(winLabel3, tempString);
				
				// Before a boss level (19, 39, 59) the forward label shows the shortfall when
				// cygCount is below the threshold. For example, if firstBoss were 30 and cygCount
				// 28, it reads 2 more cygnets needed.
				if(levelNumber == 19)
				{
					if(cygCount < levelScript.firstBoss)
					{
						GUI.skin = addGUI;
						int less = levelScript.firstBoss - cygCount;
						if(less > 1)
						{
							tempString = less.ToString() + " more\ncygnets needed";
						}
						else
						{
							tempString = less.ToString() + " more\ncygnet needed";
						}
					}
					else
					{
						tempString = "NEXT\n";
					}
				}
				else if(levelNumber == 39)
				{
					if(cygCount < levelScript.secondBoss)
					{
						GUI.skin = addGUI;
						int less = levelScript.secondBoss - cygCount;
						if(less > 1)
						{
							tempString = less.ToString() + " more\ncygnets needed";
						}
						else
						{
							tempString = less.ToString() + " more\ncygnet needed";
						}
					}
					else
					{
						tempString = "NEXT\n";
					}
				}
				else if(levelNumber == 59)
				{
					if(cygCount < levelScript.thirdBoss)
					{
						GUI.skin = addGUI;
						int less = levelScript.thirdBoss - cygCount;
						if(less > 1)
						{
							tempString = less.ToString() + " more\ncygnets needed";
						}
						else
						{
							tempString = less.ToString() + " more\ncygnet needed";
						}
					}
					else
					{
						tempString = "NEXT\n";
					}
				}
				else if(levelNumber > 60)
				{
					// Bonus levels turn the forward button into a return to chapter 4 select,
					// which NextLevel also does for them.
					GUI.skin = addGUI;
					tempString = "Level\nselect";
				}
				else
				{
					tempString = "NEXT\n";
				}

				// The forward button goes through NextLevel, which repeats the cygnet check and
				// sends a player who is short to chapter select.
				if (GUI.Button(winButton3, string.Empty)) //next
				{
					levelScript.isMazeBeaten = false;
					levelScript.isSkip = 0;
					NextLevel();
				}

				GUI.skin = fbGUI;
				if (GUI.Button(winButton2, string.Empty)) // replay
				{
					// isReplay makes the reloaded scene keep challenge mode.
					levelScript.isReplay = true;
					AutoFade.LoadLevel (Application.loadedLevel, 2, 2.5f, Color.black);
				}
				
				GUI.skin = addGUI;
				if (GUI.Button(winButton1, string.Empty)) // mountain
				{
					
					// Same chapter mapping as the level-menu button: 20 or lower is 1, up to 40 is
					// 2, up to 60 is 3, above is 4.
					if(levelNumber <= 20)
					{
						inputScript.mapChoice = 1;
					}
					else if (levelNumber > 20 && levelNumber <= 40)
					{
						inputScript.mapChoice = 2;
					}
					else if (levelNumber > 40 && levelNumber <= 60)
					{
						inputScript.mapChoice = 3;
					}
					else if (levelNumber > 60)
					{
						inputScript.mapChoice = 4;
					}
					Application.LoadLevel("level_select");
				}
			}
		}
	}

	private void BossSpawn()
	{
		// Called repeatedly by InvokeRepeating in the first boss level. spawnDir flips on each
		// call so rocks alternate sides, and x is Random.Range(30,36)/5, one of 6.0, 6.2, up to
		// 7.0.
		randOb = Random.Range(0,2);
		if(spawnDir == -1)
		{
			spawnDir = 1;
		}
		else 
		{
			spawnDir = -1;
		}
		randWidth = Random.Range(30,36)/5.0f;


			if(randOb == 0)
			{
				spawnOb = rock1;
				// rock1 starts at y 3.5 or -3.5, and further down it is set to move up when it
				// starts below 0 and down when it starts above.
				randHeight = 3.5f * spawnDir;
				randPos = new Vector3(randWidth,randHeight,2);
			}
			else if(randOb == 1)
			{
				// rock4 starts between 0 and 1.5 on the spawnDir side and is set moving up.
				spawnOb = rock4;
				randHeight = Random.Range(0f,1.5f) * spawnDir;
				randPos = new Vector3(randWidth,randHeight,2);
			}
			else if(randOb == 2)
			{
				spawnOb = rock2;

				randHeight = Random.Range(0f,2.5f) * spawnDir;
				randPos = new Vector3(randWidth,randHeight,2);
			}
			else if(randOb == 3)
			{
				spawnOb = rock3;

				randHeight = Random.Range(0f,2.5f) * spawnDir;
				randPos = new Vector3(7,randHeight,2);
			}

		// The prefab must carry a shrinkScript, since its movement flags are set right after.
		GameObject newOb = Instantiate(spawnOb, randPos ,transform.rotation) as GameObject;

		shrinkScript tempShrink = newOb.GetComponent<shrinkScript>();

		if(randOb == 0)
		{
			if( randHeight < 0)
			{
				tempShrink.isObMovingUp = true;
			}
			else
			{
				tempShrink.isObMovingDown = true;
			}
		}
		else
		{
			tempShrink.isObMovingUp = true;
		}

	}
	void NextLevel()
	{
		// Maps the finished level to the next scene. After levels 5, 10, 15, 20, 24, 29, 35, 40,
		// 45 and 53 comes a story page. Before each boss (19, 39, 59) a story page comes only with
		// enough cygnets, otherwise chapter select. From 60 onward chapter 4 select opens. Any
		// other level loads the next build index.
		if(menuInstance.levelNumber == 5)
		{
			levelScript.storyCounter = 5;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 10)
		{
			levelScript.storyCounter = 6;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 15)
		{
			levelScript.storyCounter = 7;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 19)
		{
			// Example: with cygCount at or above firstBoss, page 8 shows, and advancing from it to
			// 9 loads level_1-20.
			if(cygCount >= levelScript.firstBoss)
			{
				levelScript.storyCounter = 8;
				AutoFade.LoadLevel ("story", 2, 1, Color.black);
			}
			else
			{
				inputScript.mapChoice = 1;
				Application.LoadLevel("level_select");
			}
		}
		else if(menuInstance.levelNumber == 20)
		{
			levelScript.storyCounter = 9;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 24)
		{
			levelScript.storyCounter = 10;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 29)
		{
			levelScript.storyCounter = 11;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 35)
		{
			levelScript.storyCounter = 12;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 39)
		{
			if(cygCount >= levelScript.secondBoss)
			{
				levelScript.storyCounter = 13;
				AutoFade.LoadLevel ("story", 2, 1, Color.black);
			}
			else
			{
				inputScript.mapChoice = 2;
				Application.LoadLevel("level_select");
			}
		}
		else if(menuInstance.levelNumber == 40)
		{
			levelScript.storyCounter = 14;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 45)
		{
			levelScript.storyCounter = 15;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 53)
		{
			levelScript.storyCounter = 16;
			AutoFade.LoadLevel ("story", 2, 1, Color.black);
		}
		else if(menuInstance.levelNumber == 59)
		{
			if(cygCount >= levelScript.thirdBoss)
			{
				levelScript.storyCounter = 17;
				AutoFade.LoadLevel ("story", 2, 1, Color.black);
			}
			else
			{
				inputScript.mapChoice = 3;
				Application.LoadLevel("level_select");
			}
		}

		else if(menuInstance.levelNumber == 60)
		{		
			inputScript.mapChoice = 4;
			Application.LoadLevel("level_select");
		}
		else if(menuInstance.levelNumber > 60)
		{		
			inputScript.mapChoice = 4;
			Application.LoadLevel("level_select");
		}
		else
		{
			// Ordinary levels advance by build index, so this relies on level scenes being
			// consecutive in the build.
			AutoFade.LoadLevel (Application.loadedLevel + 1, 2, 1.5f, Color.black);
		}
	}

	private void BossSpawn2()
	{
		// Second-boss spawner: randOb is 2 or 3, picking rock2 at a random x or rock3 at x 7, each
		// at a y in [0, 2.5) on the flipped side. Both are set moving up.
		randOb = Random.Range(2,4);
		if(spawnDir == -1)
		{
			spawnDir = 1;
		}
		else 
		{
			spawnDir = -1;
		}
		randWidth = Random.Range(30,36)/5.0f;

		if(randOb == 0)
		{
			spawnOb = rock1;
			randHeight = 3f * spawnDir;
			randPos = new Vector3(randWidth,randHeight,2);
		}
		else if(randOb == 1)
		{
			spawnOb = rock4;
			randHeight = Random.Range(0f,1.5f) * spawnDir;
			randPos = new Vector3(randWidth,randHeight,2);
		}
		else if(randOb == 2)
		{
			spawnOb = rock2;
			
			randHeight = Random.Range(0f,2.5f) * spawnDir;
			randPos = new Vector3(randWidth,randHeight,2);
		}
		else if(randOb == 3)
		{
			spawnOb = rock3;
			
			randHeight = Random.Range(0f,2.5f) * spawnDir;
			randPos = new Vector3(7,randHeight,2);
		}
		
		GameObject newOb = Instantiate(spawnOb, randPos ,transform.rotation) as GameObject;
		
		shrinkScript tempShrink = newOb.GetComponent<shrinkScript>();
		
		if(randOb == 0)
		{
			if( randHeight < 0)
			{
				tempShrink.isObMovingUp = true;
			}
			else
			{
				tempShrink.isObMovingDown = true;
			}
		}
		else
		{
			tempShrink.isObMovingUp = true;
		}
	}

	private void PlantSpawn()
	{
		// randPlant is 0 or 1. randHeight is used as the x position: [15.1, 18.1) for plant1 and
		// halved to [7.55, 9.05) for plant2, both at y -3.3 and z 10.
		float randPlant = Random.Range(0,2);
		float randHeight = Random.Range(15.1f,18.1f);
		if(randPlant == 0)	
		{							
			GameObject newPlant = Instantiate(plant1, new Vector3(randHeight,-3.3f,10),transform.rotation) as GameObject;
			tempPlant = newPlant.GetComponent<shrinkScript>();
		} 
		else if (randPlant == 1)
		{
			GameObject newPlant = Instantiate(plant2, new Vector3(randHeight/2,-3.3f,10),transform.rotation) as GameObject;
			tempPlant = newPlant.GetComponent<shrinkScript>();
		}
		// Each spawned plant is set moving up through its shrinkScript.
		tempPlant.isObMovingUp = true;
	}

	IEnumerator OpenFacebookPage() 
	{
		// Tries the app link first and waits one second. It then opens the web page only if
		// OnApplicationPause did not fire in that time, treating a pause as a sign the app link
		// opened.
		isLooking = true;

		Application.OpenURL("fb://page/FACEBOOK_PAGE_ID");
		yield return new WaitForSeconds(1.0f);
		
			if(leftApp == true)
			{
				leftApp = false;
			}
			else
			{
				Application.OpenURL("https://www.facebook.com/examplestudio");
			}
		isLooking = false;

	}

	void OnApplicationPause()
	{
		// Any pause sets this flag, and OpenFacebookPage clears it after its wait.
		leftApp = true;
	}

	/// <summary>
	/// Checks only the next cygnet milestone above startCyg. For example, startCyg 48 and count 52
	/// unlocks ripple_50. A jump from 3 to 60 unlocks only ripple_5, and a startCyg of 210 or more
	/// checks nothing.
	/// </summary>
	void CygCheck(int count)
	{
		/**
		 * 5 Cygnets
		 * 50 Cygnets
		 * 100 Cygnets
		 * 150 Cygnets
		 * 210 Cygnets
		 * */
		if(startCyg < 5)
		{
			if(count >= 5)
			{
				GPG.gpg_instance.UnlockAcheivement("ripple_5");

			}
		}
		else if(startCyg >= 5 && startCyg < 50 )
		{
			if(count >= 50)
			{
				GPG.gpg_instance.UnlockAcheivement("ripple_50");
				
			}			
		}
		else if(startCyg >= 50 && startCyg < 100 )
		{
			if(count >= 100)
			{
				GPG.gpg_instance.UnlockAcheivement("ripple_100");
			}			
		}
		else if(startCyg >= 100 && startCyg < 150 )
		{
			if(count >= 150)
			{
				GPG.gpg_instance.UnlockAcheivement("ripple_150");
			}			
		}
		else if(startCyg >= 150 && startCyg < 210 )
		{
			if(count >= 210)
			{
				GPG.gpg_instance.UnlockAcheivement("ripple_210");				
			}			
		}
	}
}
