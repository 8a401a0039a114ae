// Jobs 4-8: the story pages and the tutorials.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test starts a new run, loads a story or tutorial scene, and taps at the screen centre or at
/// world points.
/// </summary>
public class StoryTests
{
	[Fact]
	public void IntroPagesTurnOnEachTapThenTutorialOne()
	{
		Game game = Start();
		Load("story");
		// The first page's text is kept so a later page can be shown to differ from it.
		string first = Gui;
		for (int page = 1; page <= 3; page++)
		{
			game.Tap(512, 384);
			game.Wait(2f);
			// Each centre tap turns one page and raises storyCounter by one.
			Assert.Equal(page, levelScript.storyCounter);
		}
		Assert.NotEqual(first, Gui);
		game.Tap(512, 384);
		// The fourth tap ends the intro and leads to tutorial_1 within 6 seconds.
		WaitForScene("tutorial_1", 6f);
	}

	[Fact]
	public void PageTurnsByItselfAfter45Seconds()
	{
		Game game = Start();
		Load("story");
		// The page has not turned at 44 seconds, and it has turned by 47 seconds.
		game.Wait(44f);
		Assert.Equal(0, levelScript.storyCounter);
		game.Wait(3f);
		Assert.Equal(1, levelScript.storyCounter);
	}

	[Theory]
	[InlineData(4, "level_select")]
	[InlineData(5, "level_1-6")]
	[InlineData(8, "level_1-20")]
	[InlineData(13, "level_2-20")]
	[InlineData(17, "level_3-20")]
	public void StoryPageLeadsToItsScene(int page, string scene)
	{
		Game game = Start();
		// Setting storyCounter before the load opens the story on that page.
		levelScript.storyCounter = page;
		Load("story");
		game.Tap(512, 384);
		WaitForScene(scene);
	}

	[Fact]
	public void EndingRunsFourPagesThenTheMenuWithLevel61Reached()
	{
		Game game = Start();
		// Page 18 starts the ending: four taps, then the menu with level 61 reached.
		levelScript.storyCounter = 18;
		Load("story");
		for (int page = 0; page < 4; page++)
		{
			Assert.Equal("story", Application.loadedLevelName);
			game.Tap(512, 384);
			game.Wait(2f);
		}
		WaitForScene("menu");
		Assert.Equal(61, levelScript.levelInstance.maxLevel);
	}

	[Fact]
	public void TutorialOneCountsOnlyATapBehindTheSwan()
	{
		Game game = Start();
		Load("tutorial_1");
		// Neither of these taps counts: no ripple appears, and the finger hint stays.
		TapWorld(0, 0);
		TapWorld(-2.5f, 1f);
		game.Wait(0.1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("ripple"));
		Assert.NotNull(GameObject.FindWithTag("finger"));
		TapWorld(-2.5f, 0.2f);
		game.Wait(0.1f);
		// This tap counts, and its ripple is placed at y 0 instead of the tapped 0.2.
		Assert.Equal(new Vector3(-2.5f, 0, -3), GameObject.FindWithTag("ripple").transform.position);
		Assert.Null(GameObject.FindWithTag("finger"));
		WaitForScene("tutorial_2");
	}

	[Fact]
	public void TutorialThreeLeadsToTheStoryPageBeforeChapterOne()
	{
		Start();
		Load("tutorial_3");
		TapWorld(-2.5f, 0);
		WaitForScene("story");
		// Page 4 is the page that StoryPageLeadsToItsScene sends on to the level select.
		Assert.Equal(4, levelScript.storyCounter);
	}

	static void WaterBrake(float secondTapAfter)
	{
		Load("tutorial_4");
		// The first tap swaps the finger1 hint for finger2.
		TapWorld(-3.5f, 0.8f);
		Assert.Null(GameObject.FindWithTag("finger1"));
		Assert.NotNull(GameObject.FindWithTag("finger2"));
		// The delay before the second tap decides the result: 0.3 seconds is perfect and 1 second
		// is too slow.
		Running.Wait(secondTapAfter);
		TapWorld(3.5f, 0.8f);
		Running.Wait(0.1f);
	}

	[Fact]
	public void TutorialFourQuickWaterBrakeIsPerfectAndLeadsToTutorialFive()
	{
		Start();
		WaterBrake(0.3f);
		Assert.Contains("perfect\nwell done\n\n", Gui);
		WaitForScene("tutorial_5");
	}

	[Fact]
	public void TutorialFourSlowBrakeIsTooSlow()
	{
		Start();
		WaterBrake(1f);
		Assert.Contains("TOO SLOW\ntry and hit the second tap earlier\n\n", Gui);
	}

	[Fact]
	public void TutorialFourOneTapOnlyRestarts()
	{
		Game game = Start();
		Load("tutorial_4");
		TapWorld(-3.5f, 0.8f);
		game.Wait(6f);
		// After a single tap the tutorial reloads within 6 seconds, which shows as two load lines.
		Assert.Equal(2, Out.ToString().Split('\n').Count(l => l == "scene tutorial_4"));
	}

	[Fact]
	public void TutorialFiveTakesTheSecondTapOnlyAfterAWhileAndACatchLeadsToLevel11()
	{
		Game game = Start();
		Load("tutorial_5");
		TapWorld(-4.2f, 1.15f);
		game.Wait(0.3f);
		// A second tap only 0.3 seconds after the first is ignored, so tapCount stays at 1.
		TapWorld(Find("swan").transform.position.x + 0.3f, 1.5f);
		Assert.Equal(1, inputScript.tapCount);
		game.Wait(0.6f);
		// At 0.9 seconds the second tap is taken.
		TapWorld(Find("swan").transform.position.x + 0.3f, 1.5f);
		Assert.Equal(2, inputScript.tapCount);
		WaitForScene("level_1-11");
	}

	[Fact]
	public void TutorialSixCurrentCarriesTheSwanOnToChapterTwo()
	{
		Game game = Start();
		Load("tutorial_6");
		TapWorld(-2.5f, 0);
		WaitForScene("level_2-1");
	}

	[Fact]
	public void TutorialSevenSwanSmashesTheIceAndGoesOnToChapterThree()
	{
		Start();
		Load("tutorial_7");
		TapWorld(-2.5f, 0);
		// By one second the ice is broken.
		Running.Wait(1f);
		Assert.True(menuScript.menuInstance.isBroken1);
		WaitForScene("level_3-1");
	}
}
