// The host's part of the Unity player: sets up the screen, the data path, the build list and the
// scenes, loads scene 0, and plays: taps, waits, the back key, and the screen printed as text.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace Host
{
	public sealed class Game
	{
		public Game(int width, int height, string dataDir, TextWriter output)
		{
			Player.Reset();
			Player.Out = output;
			Screen.width = width;
			Screen.height = height;
			Directory.CreateDirectory(dataDir);
			Application.persistentDataPath = Path.GetFullPath(dataDir);
			Player.Scenes.Clear();
			Player.Scenes.AddRange(Scenes.BuildList);
			Player.BuildScene = new Scenes().Build;
			Player.LoadScene(0);
		}

		public bool HasQuit { get { return Player.HasQuit; } }

		// A touch at pixel x, y from the top left, for one frame.
		public void Tap(float x, float y)
		{
			Player.Tap(x, Screen.height - y);
			Player.StepFrame();
		}

		public void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Player.Step); i > 0 && !HasQuit; i--) Player.StepFrame();
		}

		public void Key(KeyCode key)
		{
			Player.PressKey(key);
			Player.StepFrame();
		}

		// The scene's name, what the GUI drew in the last frame, and the active objects, all in
		// pixels from the top left.
		public string Describe()
		{
			StringBuilder text = new StringBuilder("screen of " + Application.loadedLevelName + "\n");
			foreach (GuiRecord g in Player.Gui)
				text.AppendFormat(CultureInfo.InvariantCulture, "  {0} \"{1}\" skin {2} at {3} alpha {4:F2}\n",
					g.kind, (g.text ?? "").Replace("\n", "\\n").Replace("\t", "\\t"), g.skin, g.rect, g.alpha);
			Camera cam = Camera.main;
			foreach (GameObject go in Player.Objects)
			{
				if (!go.activeInHierarchy) continue;
				Vector3 p = cam != null ? cam.WorldToScreenPoint(go.transform.position) : go.transform.position;
				text.AppendFormat(CultureInfo.InvariantCulture, "  object {0} tag {1} at ({2:F0}, {3:F0})\n", go.name, go.tag, p.x, Screen.height - p.y);
			}
			return text.ToString();
		}

		// One command: tap X Y, wait S, key escape, screen.
		public void Run(string line)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			float a, b;
			if (words.Length == 0) return;
			if (words[0] == "tap" && words.Length == 3 && Number(words[1], out a) && Number(words[2], out b)) Tap(a, b);
			else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out a)) Wait(a);
			else if (words[0] == "key" && words.Length == 2 && words[1] == "escape") Key(KeyCode.Escape);
			else if (words[0] == "screen" && words.Length == 1) Player.Out.Write(Describe());
			else Player.Out.WriteLine("unknown command: " + line.Trim() + " (tap X Y, wait S, key escape, screen)");
		}

		static bool Number(string word, out float value)
		{
			return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}
	}
}
