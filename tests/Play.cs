// Test helpers: a game started through the host as a player starts it, with a fresh or kept save,
// and the moves a player makes: taps on things and buttons, waits, scene loads the way the game
// makes them.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	static readonly string Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
	public static StringWriter Out;
	public static Game Running;

	public static string SaveFile { get { return Path.Combine(Data, "SaveDataRipple.bf"); } }

	static Play()
	{
		Directory.CreateDirectory(Data);
		Application.persistentDataPath = Data;
	}

	// A save file holding this progress, written by the game's own SaveLoad.
	public static void Saved(int maxLevel, int bestCygEach = 0)
	{
		if (File.Exists(SaveFile)) File.Delete(SaveFile);
		SaveLoad.Load();
		SaveData.scoreLevel = maxLevel;
		for (int i = 1; i < maxLevel && i < 66; i++) SaveData.saveCyg[i] = bestCygEach;
		SaveLoad.Save();
	}

	// A new run of the game, as a new process would start it: the logo scene, its Start run.
	public static Game Start(bool freshSave = true, int width = 1024, int height = 768)
	{
		if (freshSave && File.Exists(SaveFile)) File.Delete(SaveFile);
		runScript.isSettings = runScript.isSlideLeft = runScript.isSlideRight = false;
		inputScript.mapChoice = 0;
		levelScript.isMazeBeaten = false;
		levelScript.isSkip = 0;
		Out = new StringWriter();
		Running = new Game(width, height, Data, Out);
		Running.Wait(0.04f);
		return Running;
	}

	// The game's own way to change scene; the new scene's Start and first GUI have run when this returns.
	public static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Running.Wait(0.06f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	public static GameObject Find(string name) { return Player.Objects.First(o => o.name == name && o.activeInHierarchy); }

	public static void TapWorld(float x, float y)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
		Running.Tap(p.x, Screen.height - p.y);
	}

	public static void TapButton(string skin, int index = 0)
	{
		GuiRecord button = Player.Gui.Where(g => g.kind == "button" && g.skin == skin).ElementAt(index);
		Running.Tap(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
	}

	public static bool Printed(string line) { return Out.ToString().Split('\n').Any(l => l.TrimEnd() == line); }

	public static string Gui { get { return string.Join("\n", Player.Gui.Select(g => g.text)); } }

	// Waits until the scene changes or the time runs out.
	public static void WaitForScene(string scene, float seconds = 10f)
	{
		for (int i = 0; i < seconds / Player.Step && Application.loadedLevelName != scene; i++) Running.Wait(Player.Step);
		Assert.Equal(scene, Application.loadedLevelName);
	}
}

static class Levels
{
	// A level loaded as the game loads it, its card tapped away, and play begun.
	public static void StartLevel(string scene)
	{
		Play.Load(scene);
		Play.TapWorld(0, -2f);
		Play.Running.Wait(0.6f);
		Assert.True(menuScript.menuInstance.isLevelPlay);
	}

	// On level 1-1 in play: a push from just behind the swan to its one cygnet, to the level's end.
	public static void CatchAllOnLevelOne()
	{
		Play.TapWorld(-4.2f, 0);
		Play.Running.Wait(3f);
		Assert.True(menuScript.menuInstance.isLevelOver);
	}

	public static int Loads(string scene) { return Play.Out.ToString().Split('\n').Count(l => l == "scene " + scene); }
}
