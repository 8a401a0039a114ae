// Jobs 11-14: playing a level, its results, the challenges, next and skip; and the rules of the
// push, the result texts and the bests they rest on.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Levels;
using static Play;

/// <summary>
/// Each test drives whole scenes through the Play and Levels helpers, so they share static game
/// state; Start resets that state for each run, and parallel test runs are turned off for the
/// assembly.
/// </summary>
public class LevelTests
{
	[Fact]
	public void CardShowsTheLevelAndTipAndATapStartsPlayWhereEachTapMakesARippleAndADrip()
	{
		Game game = Start();
		Load("level_1-3");
		// Load has already waited 0.06 seconds; this extra wait gives the level card time to draw
		// its text.
		game.Wait(0.1f);
		Assert.Contains("level 3\n\ncatch at least 1 cygnet\n\nTAP TO PLAY", Gui);
		Assert.Contains("Tap further from Finnula to make her\nmove slowly and only a small distance\n", Gui);
		// The first tap only dismisses the card: it makes no ripple, and play begins only after
		// the 0.6-second wait.
		TapWorld(0, -2f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("ripple"));
		game.Wait(0.6f);
		Assert.True(menuScript.menuInstance.isLevelPlay);
		TapWorld(3f, -3f);
		// The ripple sits at the tapped x and y, with z set to -3.
		Assert.Equal(new Vector3(3f, -3f, -3f), GameObject.FindWithTag("ripple").transform.position);
		// The last non-empty output line must be the drip sound, so it was produced by this tap.
		Assert.StartsWith("sound drip", Out.ToString().Split('\n').Last(l => l.Length > 0));
		// Only the play tap counts; the tap that dismissed the card is not in tapCount.
		Assert.Equal(1, inputScript.tapCount);
	}

	[Fact]
	public void NearerRippleGivesAHarderPushAwayFromIt()
	{
		Start();
		StartLevel("level_1-1");
		// The ripple is 1.5 above the swan's line. A negative y velocity therefore means the swan
		// is pushed down, away from the ripple.
		TapWorld(-3.5f, 1.5f);
		Running.Wait(0.7f);
		float far = Find("swan").GetComponent<Rigidbody2D>().velocity.y;
		// Loading the level again resets the swan, so the second push starts from the same place.
		StartLevel("level_1-1");
		TapWorld(-3.5f, 0.8f);
		Running.Wait(0.3f);
		float near = Find("swan").GetComponent<Rigidbody2D>().velocity.y;
		// Both pushes must point downward, and the nearer ripple must give the larger downward
		// speed.
		Assert.True(far < 0 && near < far, far + " " + near);
	}

	[Fact]
	public void CaughtCygnetsFollowTheSwanInALine()
	{
		Start();
		StartLevel("level_1-2");
		TapWorld(-4.2f, 0);
		Running.Wait(3f);
		// Each caught cygnet's tag becomes its place in the line, "1" to "3".
		Assert.Equal(new[] { "1", "2", "3" }, Enumerable.Range(1, 3).Select(i => Find("cygnet_" + i).tag));
		Vector3 swan = Find("swan").transform.position;
		// Cygnet 1 is nearer the swan than cygnet 3, and even the last one trails within 1 unit of
		// it.
		Assert.True(Vector3.Distance(swan, Find("cygnet_1").transform.position) < Vector3.Distance(swan, Find("cygnet_3").transform.position));
		Assert.True(Vector3.Distance(swan, Find("cygnet_3").transform.position) < 1f);
	}

	[Fact]
	public void ScreenEdgeFailsTheLevelAndRestartsIt()
	{
		Start();
		StartLevel("level_1-1");
		// This push carries the swan off the screen edge within a second.
		TapWorld(-2.8f, 0);
		Running.Wait(1f);
		Assert.True(playerScript.isDead);
		// isSkip reads 1 after this single failure.
		Assert.Equal(1, levelScript.isSkip);
		Running.Wait(4f);
		// Loads counts "scene level_1-1" output lines, so 2 means the failure reloaded the level
		// once.
		Assert.Equal(2, Loads("level_1-1"));
	}

	[Fact]
	public void ObstacleFailsTheLevel()
	{
		Start();
		StartLevel("level_1-1");
		// This tap is placed so the push drives the swan into an obstacle instead of off the edge.
		TapWorld(-4.07f, -0.41f);
		Running.Wait(2f);
		Assert.True(playerScript.isDead);
	}

	[Fact]
	public void AllCaughtShowsTheRedRibbonAndThreeButtonsAndSavesTheProgress()
	{
		Game game = Start();
		StartLevel("level_1-1");
		CatchAllOnLevelOne();
		game.Wait(2f);
		Assert.Contains("Well done\nAll cygnets found!\n\nred ribbon earned", Gui);
		Assert.Contains("level\nselect", Gui);
		Assert.Contains("REPLAY\n", Gui);
		Assert.Contains("NEXT\n", Gui);
		// Exactly three buttons are drawn: level select, replay and next.
		Assert.Equal(3, Player.Gui.Count(g => g.kind == "button"));
		Assert.DoesNotContain(Player.Objects, o => o.name == "rock");
		// The save is reread from disk to prove the level end wrote it. scoreLevel 2 means level 2
		// is now open, and index 1 of each list holds level 1's bests.
		SaveLoad.Load();
		Assert.Equal(2, SaveData.scoreLevel);
		Assert.Equal(1, SaveData.saveCyg[1]);
		Assert.Equal(1, SaveData.saveCounts[1]);
		// On this result screen the menuGUI button is NEXT.
		TapButton("menuGUI");
		WaitForScene("level_1-2");
	}

	[Fact]
	public void EnoughCaughtThenAFailPassesTheLevelWithNoRibbons()
	{
		Game game = Start();
		StartLevel("level_1-4");
		// A push from far behind the swan catches two of the level's three cygnets.
		TapWorld(-4.9f, 0);
		game.Wait(4f);
		Assert.Equal("2", Find("cygnet_2").tag);
		// A tap just ahead of the swan pushes it back, so the run ends in a failure after enough
		// cygnets were caught.
		TapWorld(Find("swan").transform.position.x + 0.7f, 0);
		game.Wait(5f);
		Assert.Contains("\nLevel Passed\n\n2 of 3 cygnets found\n\nNo ribbons earned", Gui);
		// Passing level 4 opens level 5, and the two cygnets are kept as level 4's best.
		Assert.Equal(5, levelScript.levelInstance.maxLevel);
		Assert.Equal(2, levelScript.levelInstance.bestCyg[4]);
		// A single load means the failure did not restart a level that was already passed.
		Assert.Equal(1, Loads("level_1-4"));
	}

	[Fact]
	public void BeforeABossLevelTheResultsSayHowManyMoreCygnetsAreNeeded()
	{
		Game game = Start();
		StartLevel("level_3-19");
		TapWorld(-4.2f, 0);
		game.Wait(9f);
		Assert.Contains("137 more\ncygnets needed", Gui);
		// From this result screen, addGUI goes to the level select, opened on chapter 3.
		TapButton("addGUI");
		WaitForScene("level_select");
		Assert.Equal(3, inputScript.mapChoice);
	}

	[Fact]
	public void ChallengeButtonShowsGoalAndBestAndTheRibbonMarksEarned()
	{
		Saved(2);
		// Level 1's bests are 1 cygnet, 2 taps and 2.5 seconds.
		SaveData.saveCyg[1] = 1; SaveData.saveCounts[1] = 2; SaveData.saveTimes[1] = 2.5f;
		SaveLoad.Save();
		Game game = Start(false);
		Load("level_1-1");
		// With challenges off, no ribbon is shown on the card.
		Assert.Null(GameObject.FindWithTag("red"));
		TapButton("timeGUI");
		game.Wait(0.1f);
		// Goal and best rows are set apart by tabs: the goal is 1 tap in 3.0 seconds, the best is
		// 2 taps in 2.5 seconds.
		Assert.Contains("\n\tTAPS\tTIME\nGOAL\t 1\t3.0\n BEST\t 2\t2.5", Gui);
		Assert.Contains("turn off\nchallenges", Gui);
		// Red shows because the cygnet was caught. Green is absent because 2 taps misses the goal
		// of 1. Blue shows because 2.5 seconds beats 3.0.
		Assert.NotNull(GameObject.FindWithTag("red"));
		Assert.Null(GameObject.FindWithTag("green"));
		Assert.NotNull(GameObject.FindWithTag("blue"));
		TapButton("timeGUI");
		game.Wait(0.1f);
		Assert.Contains("turn on\nchallenges", Gui);
		Assert.Null(GameObject.FindWithTag("red"));
	}

	// Level 1-1 with challenges on: one far tap that reaches nobody for each extra, then the push.
	static void ChallengeRun(string scene, int savedBestTaps, int extraTaps, float waitFirst = 0f)
	{
		Saved(2);
		// Levels 1 and 2 get the same saved best taps, so either scene can be run.
		SaveData.saveCounts[1] = SaveData.saveCounts[2] = savedBestTaps;
		SaveLoad.Save();
		Start(false);
		Load(scene);
		// Challenges are turned on before the card is tapped away.
		TapButton("timeGUI");
		Running.Wait(0.1f);
		// This tap dismisses the card and takes no part in the run.
		TapWorld(0, -2f);
		Running.Wait(0.6f);
		for (int i = 0; i < extraTaps; i++) TapWorld(4f, -3f);
		// A non-zero waitFirst delays the push so the run takes longer.
		Running.Wait(waitFirst);
		TapWorld(-4.2f, 0);
		// Eight seconds covers the run and the results that follow it.
		Running.Wait(8f);
	}

	[Fact]
	public void ChallengeTapsAndTimeShowInPlayAndThreeRibbonsFlyInAtTheEnd()
	{
		Saved(2);
		Start(false);
		Load("level_1-1");
		TapButton("timeGUI");
		Running.Wait(0.1f);
		TapWorld(0, -2f);
		Running.Wait(0.6f);
		TapWorld(-4.2f, 0);
		Running.Wait(0.2f);
		// After 0.2 seconds the counter reads one tap of a goal of one.
		Assert.Contains("1/1 Taps\n        0.2", Gui);
		Running.Wait(8f);
		Assert.Contains("success!\nall cygnets found", Gui);
		Assert.Contains("success!\nchallenge beaten ", Gui);
		// The time margin varies from run to run, so only the start and end of this text are
		// checked.
		Assert.Contains(Player.Gui, g => g.text.StartsWith("success!\nchallenge beaten by ") && g.text.EndsWith(" secs"));
		// Three ribbon objects fly in, one for each challenge won.
		Assert.Equal(3, Player.Objects.Count(o => o.name.StartsWith("ribbon_")));
	}

	/// <summary>
	/// On level 1-1 the goal is 1 tap. Saved 0 with one extra tap gives 2 taps, failing by 1, and
	/// the best becomes 2. Saved 1 gives "Already earned" and the best stays 1. Saved 5 with no
	/// extra tap gives a first success and a best of 1. Saved 5 with 2 extra taps gives 3 taps,
	/// failing by 2, and the best drops to 3.
	/// </summary>
	[Theory]
	[InlineData("level_1-1", 0, 1, "Unsuccessful\nby 1 tap", 2)]
	[InlineData("level_1-1", 1, 0, "Already earned", 1)]
	[InlineData("level_1-2", 3, 0, "Already earned, new record by 2 taps", 1)]
	[InlineData("level_1-1", 5, 0, "success!\nchallenge beaten ", 1)]
	[InlineData("level_1-1", 5, 2, "Unsuccessful\nby 2 taps", 3)]
	public void TapChallengeResultAndBestFollowTheGoalAndTheSavedBest(string scene, int savedBest, int extraTaps, string text, int best)
	{
		ChallengeRun(scene, savedBest, extraTaps);
		Assert.Equal(text, menuScript.menuInstance.greenText);
		Assert.Equal(best, levelScript.levelInstance.bestCounts[menuScript.menuInstance.levelNumber]);
	}

	[Fact]
	public void TimeChallengeTooSlowIsUnsuccessful()
	{
		// The 3.5-second delay before the push takes the run past the 3.0-second goal.
		ChallengeRun("level_1-1", 0, 1, 3.5f);
		Assert.StartsWith("Unsuccessful\ntoo slow by ", menuScript.menuInstance.blueText);
		// The blue ribbon is not awarded.
		Assert.False(menuScript.menuInstance.isBlueActive);
	}

	[Fact]
	public void CardShowsNextOnAPassedLevelAndItGoesOn()
	{
		// A saved maxLevel of 3 means level 1 is already passed.
		Saved(3);
		Game game = Start(false);
		Load("level_1-1");
		game.Wait(0.1f);
		Assert.Contains("NEXT\n", Gui);
		TapButton("menuGUI");
		WaitForScene("level_1-2");
	}

	[Fact]
	public void CardShowsSkipAfterEightFailuresAndItGoesOn()
	{
		Game game = Start();
		Load("level_1-1");
		for (int attempt = 0; attempt < 8; attempt++)
		{
			// Each attempt waits 2.1 seconds for the card, taps it away, pushes off the edge and
			// then waits 4 seconds for the failure and reload.
			game.Wait(2.1f);
			Assert.DoesNotContain("SKIP\n", Gui);
			TapWorld(0, -2f);
			game.Wait(0.6f);
			TapWorld(-2.8f, 0);
			game.Wait(4f);
		}
		game.Wait(2.1f);
		// Nine loads are the first one plus one reload after each of the eight failures.
		Assert.Equal(9, Loads("level_1-1"));
		Assert.Contains("SKIP\n", Gui);
		TapButton("menuGUI");
		WaitForScene("level_1-2");
	}

	[Theory]
	[InlineData("level_1-5", "story", 5)]
	[InlineData("level_2-4", "story", 10)]
	[InlineData("level_1-7", "level_1-8", 0)]
	public void NextLeadsToTheStoryPageOrLevelAfterIt(string scene, string next, int page)
	{
		// A maxLevel of 70 leaves every level open.
		Saved(70);
		Start(false);
		Load(scene);
		TapButton("menuGUI");
		WaitForScene(next);
		// Levels 1-5 and 2-4 lead to story pages 5 and 10. Level 1-7 goes straight to 1-8 and
		// leaves storyCounter at 0.
		Assert.Equal(page, levelScript.storyCounter);
	}
}
