// Jobs 9 and 10: the chapter paintings and the level tiles, and the unlock rules they rest on.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test opens the level select on one chapter, optionally zoomed in, and reads the tiles by
/// their world positions.
/// </summary>
public class SelectTests
{
	// The level select on a chapter, as the game opens it, zoomed in when asked.
	static Game Select(int chapter, bool zoom)
	{
		// The chapter must be set before the scene loads so that the scene opens on it.
		inputScript.mapChoice = chapter;
		Load("level_select");
		if (zoom)
		{
			// A tap in the middle zooms in, and the zoom takes up to 2.7 seconds.
			TapWorld(0, 0);
			Running.Wait(2.7f);
			Assert.True(inputScript.isMapZoomed);
		}
		return Running;
	}

	static string TileText(int number)
	{
		// The tile's world position is turned into GUI coordinates, with y measured from the top
		// and moved down 1 pixel. The texts of all labels whose rect holds that point are joined
		// with "|".
		Vector3 p = Camera.main.WorldToScreenPoint(Find("tile_" + number).transform.position);
		return string.Join("|", Player.Gui.Where(g => g.kind == "label" && g.rect.Contains(new Vector2(p.x, Screen.height - p.y + 1))).Select(g => g.text));
	}

	[Fact]
	public void EdgeTapsMoveBetweenPaintingsAndPastTheEndsBackToTheMenu()
	{
		Game game = Start();
		Select(1, false);
		game.Wait(0.1f);
		Assert.Contains("1. lake derravaragh", Gui);
		// A tap at the right edge moves on to the next painting.
		TapWorld(4.5f, 0);
		game.Wait(1.6f);
		Assert.Equal(2, inputScript.mapChoice);
		Assert.Contains("2. straits of moyle", Gui);
		Assert.Contains("Beat Chapter 1 to play", Gui);
		// The current painting is centred at y -0.7, and the previous one sits 11 units to its
		// left.
		Assert.Equal(new Vector3(0, -0.7f, 0), Find("painting_2").transform.position);
		Assert.Equal(new Vector3(-11, -0.7f, 0), Find("painting_1").transform.position);
		TapWorld(-4.5f, 0);
		game.Wait(1.6f);
		Assert.Equal(1, inputScript.mapChoice);
		Assert.Equal(new Vector3(0, -0.7f, 0), Find("painting_1").transform.position);
		// A left-edge tap on the first chapter goes back to the menu.
		TapWorld(-4.5f, 0);
		WaitForScene("menu");
	}

	[Fact]
	public void RightEdgeOfTheBonusChapterLeadsBackToTheMenu()
	{
		Start();
		Select(4, false);
		// Chapter 4 is the last, so its right edge also leads back to the menu.
		TapWorld(4.5f, 0);
		WaitForScene("menu");
	}

	[Fact]
	public void MiddleTapZoomsInOnTheTilesWithTheCygnetCountAndATopTapZoomsOut()
	{
		// Levels 1 to 4 hold 2 cygnets each, 8 of the 210 shown.
		Saved(5, 2);
		Game game = Start(false);
		Select(1, true);
		Assert.True(GameObject.FindWithTag("map1").activeInHierarchy);
		Assert.Contains(Player.Gui, g => g.kind == "box" && g.text == "8/210");
		// A tap near the top zooms out, hiding the map and setting the painting's scale back to 1.
		TapWorld(0, 3f);
		game.Wait(1.6f);
		Assert.False(inputScript.isMapZoomed);
		Assert.Null(GameObject.FindWithTag("map1"));
		Assert.Equal(new Vector3(1, 1, 1), Find("painting_1").transform.localScale);
	}

	[Fact]
	public void OpenTilesFlipToShowTheirRibbonsAndBestOfTotal()
	{
		Saved(3);
		// Level 1 holds 1 cygnet, 1 tap and 2 seconds, which earns all three ribbons. Level 2
		// holds 2 of 3 cygnets, 5 taps and 9 seconds, which earns none.
		SaveData.saveCyg[1] = 1; SaveData.saveCounts[1] = 1; SaveData.saveTimes[1] = 2f;
		SaveData.saveCyg[2] = 2; SaveData.saveCounts[2] = 5; SaveData.saveTimes[2] = 9f;
		SaveLoad.Save();
		Start(false);
		Select(1, true);
		Assert.Equal(3, Find("tile_1").RibbonsShown());
		Assert.Equal("1/1\n|Level 1", TileText(1));
		Assert.Equal(0, Find("tile_2").RibbonsShown());
		Assert.Equal("2/3\n|Level 2", TileText(2));
		// With maxLevel 3, tile 4 is locked and shows only its name.
		Assert.Equal("Level 4", TileText(4));
		Assert.False(Find("tile_4").GetComponent<selectScript>().isOk);
	}

	[Fact]
	public void LockedBossAndBonusTilesSayWhatTheyNeed()
	{
		Start();
		Select(1, true);
		// On a fresh save, the boss tiles of chapters 1 to 3 give their full cygnet needs, and
		// chapter 4's bonus tiles give ribbon needs.
		Assert.Equal("40 more cygnets\nrequired|Level 20", TileText(20));
		Select(2, true);
		Assert.Equal("80 more cygnets\nrequired|Level 40", TileText(40));
		Select(3, true);
		Assert.Equal("140 more cygnets\nrequired|Level 60", TileText(60));
		Select(4, true);
		Assert.Equal("30 more ribbons\nrequired|Level 61", TileText(61));
		Assert.Equal("70 more ribbons\nrequired|Level 65", TileText(65));
	}

	[Fact]
	public void BossTileOpensAtItsCygnetCountAndAGoldenCygnetCountsFourMore()
	{
		Saved(20, 2);
		// Levels 1 to 19 hold 2 cygnets each, 38 in all, and level 19 is raised to 3, giving 39:
		// one short of 40. The golden cygnet adds 4, making 43.
		SaveData.saveCyg[19] = 3;
		SaveLoad.Save();
		Start(false);
		Select(1, true);
		Assert.Equal("1 more cygnet\nrequired|Level 20", TileText(20));
		Assert.False(Find("tile_20").GetComponent<selectScript>().isOk);
		SaveData.isG1Unlock = true;
		SaveLoad.Save();
		Start(false);
		Select(1, true);
		Assert.True(Find("tile_20").GetComponent<selectScript>().isOk);
		Assert.Contains(Player.Gui, g => g.text == "43/210");
	}

	[Fact]
	public void BonusTileOpensAtItsRibbonCount()
	{
		Saved(11);
		// Ten levels with all three ribbons would be 30. Clearing level 10's time drops one
		// ribbon, leaving 29, one short.
		for (int i = 1; i <= 10; i++) { SaveData.saveCounts[i] = 1; SaveData.saveTimes[i] = 1f; SaveData.saveCyg[i] = 6; }
		SaveData.saveTimes[10] = 0;
		SaveLoad.Save();
		Start(false);
		Select(4, true);
		Assert.Equal("1 more ribbon\nrequired|Level 61", TileText(61));
		SaveData.saveTimes[10] = 1f;
		SaveLoad.Save();
		Start(false);
		Select(4, true);
		Assert.True(Find("tile_61").GetComponent<selectScript>().isOk);
		Assert.Equal("Level 61", TileText(61));
	}

	[Fact]
	public void TappingAnOpenTileStartsItsLevelAndTheOtherTilesShrinkAway()
	{
		Saved(3);
		Game game = Start(false);
		Select(1, true);
		// This spot is tile 2, which maxLevel 3 has opened.
		TapWorld(-1.5f, 1.2f);
		game.Wait(0.1f);
		Assert.True(Find("tile_2").GetComponent<selectScript>().isEnded);
		game.Wait(1f);
		// After a second the other tiles are destroyed, while the tapped one remains.
		Assert.Null(Player.Objects.FirstOrDefault(o => o.name == "tile_1"));
		Assert.NotNull(Find("tile_2"));
		WaitForScene("level_1-2");
	}

	[Fact]
	public void TappingALockedTileDoesNothing()
	{
		Game game = Start();
		Select(1, true);
		// On a fresh save, the same spot holds a locked tile.
		TapWorld(-1.5f, 1.2f);
		game.Wait(3f);
		Assert.Equal("level_select", Application.loadedLevelName);
		Assert.NotNull(Find("tile_1"));
	}

	[Theory]
	[InlineData(21, 21, "tutorial_6")]
	[InlineData(22, 21, "level_2-1")]
	[InlineData(41, 41, "tutorial_7")]
	public void FirstTilesOfChaptersTwoAndThreeGoThroughTheirTutorialTheFirstTime(int maxLevel, int tile, string scene)
	{
		Saved(maxLevel);
		Start(false);
		// Tiles 21 and 41 are the first in chapters 2 and 3 (21/20+1 = 2). A maxLevel of 22 means
		// tile 21 was already passed, so its tutorial is skipped.
		Select(tile / 20 + 1, true);
		// This spot is the first tile of the top row.
		TapWorld(-3f, 1.2f);
		WaitForScene(scene);
	}

	[Theory]
	[InlineData(20, 8)]
	[InlineData(40, 13)]
	[InlineData(60, 17)]
	public void BossTilesGoThroughAStoryPage(int tile, int page)
	{
		Saved(tile, 3);
		Start(false);
		// 20/20 = 1, so each boss tile is in the chapter whose last tile it is.
		Select(tile / 20, true);
		// Three rows of 1.1 below the top row at 1.2 gives y -2.1, where the boss tile sits.
		TapWorld(3f, 1.2f - 1.1f * 3);
		WaitForScene("story");
		Assert.Equal(page, levelScript.storyCounter);
	}
}

static class Ribbons
{
	// How many of a tile's ribbons show.
	public static int RibbonsShown(this GameObject tile)
	{
		// A missing child gives null through ?., and null == true is false, so it is not counted.
		return new[] { "ribbon_red", "ribbon_green", "ribbon_blue" }.Count(name => tile.transform.Find(name)?.gameObject.activeInHierarchy == true);
	}
}
