/*
 * Keeps every level's tap, time and collectable targets and the player's best results in one
 * scene-wide instance. Start loads SaveData and publishes the instance in levelInstance. It then
 * appends the targets level by level into the parallel lists tapCounts, levelTimes, cygCounts and
 * allCyg, and fills the three best-result lists from the save when any progress exists. RippleSave
 * copies unlock progress and the current level's bests, chosen by
 * menuScript.menuInstance.levelNumber, back into SaveData and writes it. RippleReset zeroes both
 * the in-memory and saved results and writes them.
 */
using UnityEngine;
using System.Collections.Generic;


public class levelScript : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it stays null for any script that reads it before this object's Start
	/// has run.
	/// </summary>
	public static levelScript levelInstance;

	
	public int maxLevel;
	public List<int> allCyg = new List<int>();
	
	public List<int> bestCounts = new List<int>();
	public List<float> bestTimes = new List<float>();
	public List<int> bestCyg = new List<int>();
	
	public List<int> tapCounts = new List<int>();
	public List<float> levelTimes = new List<float>();
	public List<int> cygCounts = new List<int>();
	
	public bool isGold1Caught;
	public bool isGold2Caught;
	public bool isGold3Caught;
	
	/// <summary>
	/// These statics hold their values across scene loads. Start resets isReplay, isChallenge,
	/// storyCounter and the boss values, and mapScript.Start resets isSkip.
	/// </summary>
	public static bool isChallenge;
	public static bool isReplay;
	public static int storyCounter;
	public static bool isMazeBeaten;
	public static int isSkip;
	public static int firstBoss;
	public static int secondBoss;
	public static int thirdBoss;
	
	public int firstLevel;
	
	void Start () {
	
	// The load has to come first, because the assignments below read SaveData.
	SaveLoad.Load();
	
        // A second instance is only logged. It still replaces levelInstance.
        if(levelInstance != null)
        {
            Debug.LogError("Multiple instances of Level!");
        }
        levelInstance = this;
	
	
		firstBoss = 40;
		secondBoss = 80;
		thirdBoss = 140;

		maxLevel = SaveData.scoreLevel;
		isGold1Caught = SaveData.isG1Unlock;
		isGold2Caught = SaveData.isG2Unlock;
		isGold3Caught = SaveData.isG3Unlock;
		
		// Sizes the best-result lists as Application.levelCount - firstLevel. For example, 76
		// scenes give 66 entries, the same count that RippleReset clears.
		firstLevel = 10;
		
		isReplay = false;
		isChallenge = false;
		storyCounter = 0;
		
		// The target lists all start with a zero entry, so the first level's targets sit at index
		// 1. The best-result lists get no such entry.
		tapCounts.Add(0);
		levelTimes.Add(0.0f);
		cygCounts.Add(0);
		allCyg.Add(0);
		
		
		//story
		//1
		tapCounts.Add(1);
		tapCounts.Add(4);
		tapCounts.Add(2);
		tapCounts.Add(3);
		tapCounts.Add(3);
			levelTimes.Add(3.0f);
			levelTimes.Add(8.0f);
			levelTimes.Add(5.0f);
			levelTimes.Add(6.0f);
			levelTimes.Add(6.0f);
		// Within each group the four lists must receive the same number of entries in the same
		// level order, or the parallel indices drift apart. Some groups interleave the adds in
		// chunks, but each chunk still adds equally to every list.
		cygCounts.Add(1);
		allCyg.Add(1);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);

		//2
		tapCounts.Add(2);
		tapCounts.Add(2);
		tapCounts.Add(1);
		tapCounts.Add(2);
		tapCounts.Add(3);
			levelTimes.Add(5.0f);
			levelTimes.Add(6.0f);
			levelTimes.Add(4.0f);
			levelTimes.Add(8.0f);
			levelTimes.Add(10.0f);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(4);
		allCyg.Add(6);
		
		//3
		tapCounts.Add(4);
		tapCounts.Add(6);
		tapCounts.Add(8);
		tapCounts.Add(5);
		tapCounts.Add(6);
			levelTimes.Add(8.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(15.0f);
			levelTimes.Add(10.0f);
			levelTimes.Add(15.0f);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(1);
		allCyg.Add(4);
		cygCounts.Add(2);
		allCyg.Add(5);
		cygCounts.Add(1);
		allCyg.Add(5);
		
		//4
		tapCounts.Add(1);
		tapCounts.Add(1);
		tapCounts.Add(4);
		tapCounts.Add(5);
			levelTimes.Add(4.0f);
			levelTimes.Add(5.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(15.0f);
		cygCounts.Add(1);
		allCyg.Add(1);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(4);
		allCyg.Add(7);
		
		//5
		tapCounts.Add(1);
			levelTimes.Add(1.0f);
		cygCounts.Add(1);
		allCyg.Add(1);
		tapCounts.Add(2);
		tapCounts.Add(2);
		tapCounts.Add(4);
			levelTimes.Add(5.0f);
			levelTimes.Add(5.0f);
			levelTimes.Add(12.0f);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		tapCounts.Add(5);
		tapCounts.Add(4);
		tapCounts.Add(6);
		tapCounts.Add(3);
		tapCounts.Add(6);
		tapCounts.Add(5);
			levelTimes.Add(10.0f);
			levelTimes.Add(10.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(15.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(14.0f);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(6);
		
		//6
		tapCounts.Add(4);
		tapCounts.Add(4);
		tapCounts.Add(6);
		tapCounts.Add(3);
		tapCounts.Add(3);
			levelTimes.Add(10.0f);
			levelTimes.Add(5.0f);
			levelTimes.Add(10.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(8.0f);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		tapCounts.Add(5);
		tapCounts.Add(8);
		tapCounts.Add(4);
		tapCounts.Add(4);
		tapCounts.Add(8);
			levelTimes.Add(8.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(5.0f);
			levelTimes.Add(20.0f);
			levelTimes.Add(20.0f);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(4);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(2);
		allCyg.Add(3);
			
		//7
		tapCounts.Add(2);
			levelTimes.Add(2.0f);
		cygCounts.Add(2);
		allCyg.Add(2);
		tapCounts.Add(10);
		tapCounts.Add(10);
		tapCounts.Add(12);
		tapCounts.Add(16);
		tapCounts.Add(18);
			levelTimes.Add(20.0f);
			levelTimes.Add(20.0f);
			levelTimes.Add(24.0f);
			levelTimes.Add(40.0f);
			levelTimes.Add(40.0f);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(3);
		allCyg.Add(6);
		cygCounts.Add(3);
		allCyg.Add(6);
		tapCounts.Add(6);
		tapCounts.Add(10);
		tapCounts.Add(12);
		tapCounts.Add(16);
		tapCounts.Add(4);
		tapCounts.Add(8);
		tapCounts.Add(10);
		tapCounts.Add(8);
			levelTimes.Add(24.0f);
			levelTimes.Add(20.0f);
			levelTimes.Add(12.0f);
			levelTimes.Add(30.0f);
			levelTimes.Add(14.0f);
			levelTimes.Add(10.0f);
			levelTimes.Add(16.0f);
			levelTimes.Add(14.0f);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(5);
		cygCounts.Add(2);
		allCyg.Add(6);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(3);
		allCyg.Add(6);
//laster talk
		tapCounts.Add(6);
		tapCounts.Add(18);
		tapCounts.Add(10);
		tapCounts.Add(8);
		tapCounts.Add(10);
		tapCounts.Add(10);
			levelTimes.Add(8.0f);
			levelTimes.Add(36.0f);
			levelTimes.Add(15.0f);
			levelTimes.Add(18.0f);
			levelTimes.Add(20.0f);
			levelTimes.Add(16.0f);
		cygCounts.Add(2);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(1);
		allCyg.Add(2);
		cygCounts.Add(1);
		allCyg.Add(3);
		cygCounts.Add(2);
		allCyg.Add(4);
		cygCounts.Add(2);
		allCyg.Add(3);
//boss level talk
		tapCounts.Add(1);
			levelTimes.Add(1.0f);
		cygCounts.Add(1);
		allCyg.Add(1);

		// The last five levels store -1 taps and a 0 time, and their collectable target equals
		// their allCyg total.
		tapCounts.Add(-1);
			levelTimes.Add(0.0f);
		cygCounts.Add(8);
		allCyg.Add(8);
		tapCounts.Add(-1);
			levelTimes.Add(0.0f);
		cygCounts.Add(24);
		allCyg.Add(24);
		tapCounts.Add(-1);
			levelTimes.Add(0.0f);
		cygCounts.Add(12);
		allCyg.Add(12);
		tapCounts.Add(-1);
			levelTimes.Add(0.0f);
		cygCounts.Add(19);
		allCyg.Add(19);
		tapCounts.Add(-1);
			levelTimes.Add(0.0f);
		cygCounts.Add(18);
		allCyg.Add(18);

		// When maxLevel is 0 the saved arrays are never read, and every best starts at zero.
		// Otherwise SaveData's arrays must hold at least levelCount - firstLevel entries.
		for (int i = 0; i < Application.levelCount - firstLevel; i++) {
			if (maxLevel > 0) {
				bestCounts.Add(SaveData.saveCounts[i]);
				bestTimes.Add(SaveData.saveTimes[i]);
				bestCyg.Add(SaveData.saveCyg[i]);
			}
			else {
				bestCounts.Add(0);
				bestTimes.Add(0.0f);
				bestCyg.Add(0);
			}
		}
	}
	
	/// <summary>
	/// Only the entry at the current levelNumber is copied from the lists into SaveData. Other
	/// saved entries keep their previous values.
	/// </summary>
	public void RippleSave () {
		
	SaveData.scoreLevel = maxLevel;
	SaveData.isG1Unlock = isGold1Caught;
	SaveData.isG2Unlock = isGold2Caught;
	SaveData.isG3Unlock = isGold3Caught;
			
	SaveData.saveCounts[menuScript.menuInstance.levelNumber] = bestCounts[menuScript.menuInstance.levelNumber];
	SaveData.saveTimes[menuScript.menuInstance.levelNumber] = bestTimes[menuScript.menuInstance.levelNumber];
	SaveData.saveCyg[menuScript.menuInstance.levelNumber] = bestCyg[menuScript.menuInstance.levelNumber];
		
		
		SaveLoad.Save();
	}
	
	/// <summary>
	/// Clears a fixed 66 entries in both the lists and SaveData. Both must be at least that long or
	/// the indexing throws.
	/// </summary>
	public void RippleReset () {
	
		maxLevel = 0;
		isGold1Caught = false;
		isGold2Caught = false;
		isGold3Caught = false;
		
	SaveData.scoreLevel = maxLevel;
	SaveData.isG1Unlock = isGold1Caught;
	SaveData.isG2Unlock = isGold2Caught;
	SaveData.isG3Unlock = isGold3Caught;
	
	for (int i = 0; i < 66; i++) {
	levelInstance.bestCounts[i] = 0;
	levelInstance.bestTimes[i] = 0.0f;
	levelInstance.bestCyg[i] = 0;
			
		SaveData.saveCounts[i] = 0;
		SaveData.saveTimes[i] = 0.0f;
		SaveData.saveCyg[i] = 0;
		}
		
		
		SaveLoad.Save();
	
	
	}
	
	
	
}
