// Jobs 1-3 and 16-18: the start, the main menu and its life, settings, achievements, Facebook.
using System.Linq;
using Host;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each test starts a new run through Play and waits in game time until the menu appears, which
/// takes 8.5 to 10.5 seconds.
/// </summary>
public class MenuTests
{
	[Theory]
	[InlineData(1280, 720, 0.125f, 0f, 0.75f, 1f)]
	[InlineData(768, 1024, 0f, 0.21875f, 1f, 0.5625f)]
	public void StartShowsTheLogoThenTheMenuAtFourByThree(int width, int height, float x, float y, float w, float h)
	{
		// The first row is wider than 4:3. A height of 720 gives a width of 960, which is 0.75 of
		// 1280, leaving 0.125 on each side. The second row is taller than 4:3: 768 × 3/4 is 576,
		// which is 0.5625 of 1024, leaving (1 − 0.5625) / 2 = 0.21875 above and below.
		Game game = Start(true, width, height);
		Assert.Equal("logo", Application.loadedLevelName);
		// The logo is still up at 7.5 seconds, and the menu has replaced it by 8.5 seconds.
		game.Wait(7.5f);
		Assert.Equal("logo", Application.loadedLevelName);
		game.Wait(1f);
		Assert.Equal("menu", Application.loadedLevelName);
		Rect rect = Camera.main.rect;
		// FloatEq allows for rounding in the camera rect.
		Assert.Equal(new[] { x, y, w, h }, new[] { rect.x, rect.y, rect.width, rect.height }, new FloatEq());
	}

	[Fact]
	public void MenuFadesInItsTitleAndATapStartsTheStoryOnAFreshSave()
	{
		Game game = Start();
		game.Wait(9f);
		float alpha = Player.Gui.First(g => g.text == "legend of lir").alpha;
		game.Wait(1.5f);
		// The prompt is brighter at 10.5 seconds than the title was at 9 seconds, which shows the
		// fade-in.
		Assert.True(Player.Gui.First(g => g.text == "TAP SCREEN TO continue").alpha > alpha);
		// (512, 384) is the centre of the default 1024×768 screen.
		game.Tap(512, 384);
		WaitForScene("story");
	}

	[Theory]
	[InlineData(25, 2)]
	[InlineData(61, 4)]
	public void MenuTapWithProgressOpensTheChapterOfTheHighestLevel(int maxLevel, int chapter)
	{
		Saved(maxLevel);
		Game game = Start(false);
		game.Wait(10.5f);
		game.Tap(512, 384);
		WaitForScene("level_select");
		// Progress up to level 25 opens chapter 2, and progress at level 61 opens chapter 4.
		Assert.Equal(chapter, inputScript.mapChoice);
	}

	[Fact]
	public void MenuTapUnderTheButtonsIsNotAStart()
	{
		Game game = Start();
		game.Wait(10.5f);
		game.Tap(900, 100);
		game.Wait(4f);
		// Four seconds after this tap the menu is still loaded, so the tap started nothing.
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SwanAndFishMoveAndBubblesRiseAndVanish()
	{
		Game game = Start();
		Load("menu");
		Vector3 swan = Find("swan").transform.position, fish = Find("fish_1").transform.position;
		game.Wait(0.1f);
		// The first bubble has been spawned by 0.1 seconds.
		GameObject bubble = Find("bubble(Clone)");
		float y = bubble.transform.position.y;
		game.Wait(3f);
		Assert.NotEqual(swan, Find("swan").transform.position);
		Assert.NotEqual(fish, Find("fish_1").transform.position);
		// The bubble has either risen or already been destroyed, and a destroyed one compares
		// equal to null.
		Assert.True(bubble == null || bubble.transform.position.y > y);
		game.Wait(5f);
		Assert.True(bubble == null);
	}

	[Theory]
	[InlineData(20, 0)]
	[InlineData(21, 1)]
	[InlineData(41, 3)]
	public void SiblingsShowByProgress(int maxLevel, int shown)
	{
		// The number of active siblings follows the saved maxLevel: none at 20, one at 21, three
		// at 41.
		Saved(maxLevel);
		Start(false);
		Load("menu");
		Assert.Equal(shown, Player.Objects.Count(o => o.name.StartsWith("sibling_") && o.activeInHierarchy));
	}

	static Game Settings(bool freshSave = true)
	{
		Game game = Start(freshSave);
		game.Wait(10.5f);
		TapButton("iapGUI");
		game.Wait(0.6f);
		Assert.True(runScript.isSettings);
		return game;
	}

	[Fact]
	public void SettingsLinksPrintTheirAddresses()
	{
		Settings();
		// An index of 2 picks the third slideGUI button, because TapButton counts from zero.
		TapButton("slideGUI", 2);
		TapButton("cgGUI");
		TapButton("tickGUI");
		Assert.True(Printed("open market://search?q=secret+cure+dana+vale"));
		Assert.True(Printed("open market://search?q=larkfield+games"));
		Assert.True(Printed("open market://details?id=com.larkfield.ripple"));
		// None of the links changes the scene.
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsDeleteSaveAsksOnceThenResetsProgress()
	{
		Saved(30, 2);
		Settings(false);
		Assert.Contains("Delete save file?", Gui);
		// The first tap only asks for confirmation, so progress stays at 30.
		TapButton("xGUI");
		Running.Wait(0.1f);
		Assert.Contains("are you sure?!\n(tap again to confirm)", Gui);
		Assert.Equal(30, levelScript.levelInstance.maxLevel);
		TapButton("xGUI");
		Running.Wait(0.1f);
		Assert.Contains("Save file has been reset", Gui);
		Assert.Equal(0, levelScript.levelInstance.maxLevel);
		Assert.Equal(0, levelScript.levelInstance.bestCyg.Sum());
		// Rereading the file proves the reset was written to disk, not just applied in memory.
		SaveLoad.Load();
		Assert.Equal(0, SaveData.scoreLevel);
		Assert.Equal(0, SaveData.saveCyg.Sum());
	}

	[Fact]
	public void SettingsSignInButtonFlipsBetweenSigningOutAndIn()
	{
		Settings();
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("sign out of google play games", Gui);
		// An index of 1 picks the second xGUI button; the first one is the save deletion.
		TapButton("xGUI", 1);
		Running.Wait(0.1f);
		Assert.False(Social.localUser.authenticated);
		Assert.Contains("sign in to google play games", Gui);
		TapButton("xGUI", 1);
		Running.Wait(0.1f);
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("sign out of google play games", Gui);
	}

	[Fact]
	public void BackKeyQuitsOnlyWhileTheSettingsPanelIsAway()
	{
		Game game = Settings();
		// Back does not quit while the settings panel is open.
		game.Key(KeyCode.Escape);
		Assert.False(game.HasQuit);
		// Here timeGUI closes the panel.
		TapButton("timeGUI");
		game.Wait(0.6f);
		Assert.False(runScript.isSettings);
		game.Key(KeyCode.Escape);
		Assert.True(game.HasQuit);
		Assert.True(Printed("quit"));
	}

	[Fact]
	public void TrophyButtonUnlocksTheEarnedTiersOnceAndShowsThem()
	{
		// maxLevel 45 with 3 cygnets per level decides which tiers are reported.
		Saved(45, 3);
		Game game = Start(false);
		game.Wait(10.5f);
		TapButton("trophGUI");
		// Each report line ends with the achievement id, which is taken as the line's last word.
		string[] reported = Out.ToString().Split('\n').Where(l => l.StartsWith("log achievement reported")).ToArray();
		Assert.Equal(new[] { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_6", "ACHIEVEMENT_ID_7" }, reported.Select(l => l.Split(' ').Last().Trim()));
		Assert.True(Printed("log achievements done: ACHIEVEMENT_ID_1, ACHIEVEMENT_ID_2, ACHIEVEMENT_ID_3, ACHIEVEMENT_ID_6, ACHIEVEMENT_ID_7"));
		game.Wait(0.1f);
		TapButton("trophGUI");
		// A second tap reports nothing new, so the count stays at 5.
		Assert.Equal(5, Out.ToString().Split('\n').Count(l => l.StartsWith("log achievement reported")));
	}

	[Fact]
	public void FacebookButtonOpensTheAppPageThenTheWebPage()
	{
		Game game = Start();
		game.Wait(10.5f);
		TapButton("fbGUI");
		// The app page opens at once, and the web page only after about a second.
		Assert.True(Printed("open fb://page/FACEBOOK_PAGE_ID"));
		Assert.False(Printed("open https://www.facebook.com/examplestudio"));
		game.Wait(1.1f);
		Assert.True(Printed("open https://www.facebook.com/examplestudio"));
	}
}

/// <summary>
/// Two floats are equal when they differ by less than 1e-4. GetHashCode returns 0 for every value,
/// so floats that are close but not identical still land together as the comparer requires.
/// </summary>
class FloatEq : System.Collections.Generic.IEqualityComparer<float>
{
	public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 1e-4f; }
	public int GetHashCode(float f) { return 0; }
}
